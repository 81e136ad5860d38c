/*
 * Draws a scrolling column of avatar buttons with Unity's immediate-mode GUI, and clicking one
 * stores its style in the current player's slot of VarPublicas.listaAvatar, then hides the
 * selector.
 */
using UnityEngine;
using System;

[System.Serializable]
public class AvatarSelector : MonoBehaviour
{
	private Rect posArea;
	private GUILayoutOption[] opAvatar;
	private Vector2 scroll;
	private GUILayoutOption[] opScroll;
	public GUIStyle[] avatares;
	public GUIStyle area;

	public AvatarSelector()
	{
		// Screen size is read once, at construction; on 1280x720 the area sits at x 420, y 70, and
		// is 575 pixels tall.
		posArea = new Rect(Screen.width / 2 - 220, 70, 90, Screen.height - 145);
		opAvatar = new GUILayoutOption[]{GUILayout.Width(60), GUILayout.Height(60)};
		scroll = Vector2.zero;
		opScroll = new GUILayoutOption[]{GUILayout.Width(90), GUILayout.Height(posArea.height)};
	}
	public void OnGUI()
	{
		GUI.depth = 1;
		GUILayout.BeginArea(posArea);
		scroll = GUILayout.BeginScrollView(scroll, area, opScroll);
		for (int i = 0; i < avatares.Length; i++)
		{
			if (GUILayout.Button(string.Empty, avatares[i], opAvatar))
			{
				VarPublicas.listaAvatar[VarPublicas.avatarJugador] = avatares[i];
				// Deactivating the object stops OnGUI calls, closing the selector.
				this.gameObject.SetActive(false);
			}
		}
		GUILayout.EndScrollView();
		GUILayout.EndArea();
	}
}
