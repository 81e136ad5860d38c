/*
 * Sizes the photo and template frames as squares based on the screen height when the scene starts,
 * so they fit any aspect ratio.
 */
using System;
using UnityEngine;

[Serializable]
public class HazFotoEnGrande : MonoBehaviour
{
	public RectTransform rectMarcoFoto;

	public RectTransform rectMarcoPlantilla;

	public RectTransform rectFoto;

	public virtual void Start()
	{
		// The photo frame and the photo are 45 pixels smaller than the template on each side. For
		// example, a 720-pixel-high screen gives 675 against 720.
		rectMarcoFoto.sizeDelta = new Vector2(Screen.height - 45, Screen.height - 45);
		rectFoto.sizeDelta = new Vector2(Screen.height - 45, Screen.height - 45);
		rectMarcoPlantilla.sizeDelta = new Vector2(Screen.height, Screen.height);
	}

	public virtual void Update()
	{
	}
}
