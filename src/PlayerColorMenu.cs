/*
 * Draws a Unity immediate-mode player menu with two modes switched by estadoJugador: a scrollable
 * list of player buttons, and an editor for one player. Clicking a player stores its index in
 * codigoJugador, loads that player's saved color from VarPublicas.colorGuardado into the color
 * object's GUITexture, and switches to the editor. On Aceptar, the editor copies the name and
 * color back into the VarPublicas arrays, hides its three objects and returns to the list.
 */
using System;
using UnityEngine;

[Serializable]
public class PlayerColorMenu : MonoBehaviour
{
	private Rect posArea;

	private Vector2 scroll;

	private GUILayoutOption[] opScroll;

	private GUILayoutOption[] opBoton;

	private string[] nombreJugador;

	private bool estadoJugador;

	private int codigoJugador;

	public GameObject ponerColor;

	public GameObject quitarColor;

	public GameObject color;

	public GameObject menu;

	public GUISkin guiskin;

	public void Awake()
	{
		// Rect takes x, y, width, height. On an 800-pixel-wide screen this gives x = 275 and width
		// = 595.
		posArea = new Rect(Screen.width / 2 - 125, 65f, Screen.width / 2 + 195, Screen.height - 135);
		scroll = Vector2.zero;
		opScroll = new GUILayoutOption[2] { GUILayout.Width(280f), GUILayout.Height(posArea.height) };
		opBoton = new GUILayoutOption[2] { GUILayout.Width(200f), GUILayout.Height(45f) };
		nombreJugador = new string[12]
		{
			"Jugador 1", "Jugador 2", "Jugador 3", "Jugador 4", "Jugador 5", "Jugador 6", "Jugador 7", "Jugador 8", "Jugador 9", "Jugador 10",
			"Jugador 11", "Jugador 12"
		};
	}

	public void OnGUI()
	{
		GUI.skin = guiskin;
		if (!estadoJugador)
		{
			menu.SetActive(true);
			GUILayout.BeginArea(posArea);
			scroll = GUILayout.BeginScrollView(scroll, opScroll);
			// VarPublicas.num must not exceed 12, the length of nombreJugador, or the lookup below
			// goes out of range.
			for (int i = 0; i < VarPublicas.num; i++)
			{
				GUILayout.BeginHorizontal();
				if (GUILayout.Button(nombreJugador[i], opBoton))
				{
					codigoJugador = i;
					color.GetComponent<GUITexture>().color = (Color)VarPublicas.colorGuardado[codigoJugador];
					estadoJugador = true;
				}
				GUILayout.Button("HOLA");
				GUILayout.EndHorizontal();
			}
			GUILayout.EndScrollView();
			GUILayout.EndArea();
		}
		// A list click opens the editor on the next GUI pass, and Aceptar redraws the list on the next pass.
		else
		{
			ponerColor.SetActive(true);
			quitarColor.SetActive(true);
			color.SetActive(true);
			menu.SetActive(false);
			// A null skin makes the editor controls use Unity's default skin instead of guiskin.
			GUI.skin = null;
			ponerColor.GetComponent<GUITexture>().pixelInset = new Rect(Screen.width / 2 + 30, Screen.height / 2 - 40, 50f, 50f);
			quitarColor.GetComponent<GUITexture>().pixelInset = new Rect(Screen.width / 2 - 50, Screen.height / 2 - 40, 50f, 50f);
			color.GetComponent<GUITexture>().pixelInset = new Rect(Screen.width / 2, Screen.height / 2 - 40, 30f, 30f);
			GUILayout.BeginArea(posArea);
			// Input is capped at 10 characters. Edits stay in nombreJugador until Aceptar copies
			// them to VarPublicas.
			nombreJugador[codigoJugador] = GUILayout.TextField(nombreJugador[codigoJugador], 10);
			if (GUILayout.Button("Aceptar", opBoton))
			{
				VarPublicas.listaNombres[codigoJugador] = nombreJugador[codigoJugador];
				// Converting to Color32 rounds each channel to a byte from 0 to 255.
				VarPublicas.colorGuardado[codigoJugador] = (Color32)color.GetComponent<GUITexture>().color;
				ponerColor.SetActive(false);
				quitarColor.SetActive(false);
				color.SetActive(false);
				estadoJugador = false;
			}
			GUILayout.EndArea();
		}
	}
}
