/*
 * Provides a remove-player button drawn as a GUI texture. A press whitens it and, if more than two
 * players remain, flags one removal, which Update applies on the next frame.
 */
using System;
using UnityEngine;

[Serializable]
public class quitaJugador : MonoBehaviour
{
	private bool quitar;

	public Color color;

	public virtual void Start()
	{
	}

	public virtual void OnMouseDown()
	{
		guiTexture.color = Color.white;
		if (VarPublicas.num > 2)
		{
			quitar = true;
		}
	}

	public virtual void OnMouseUp()
	{
		guiTexture.color = color;
	}

	public virtual void Update()
	{
		// Repositions the button every frame, so it follows changes in screen size.
		guiTexture.pixelInset = new Rect(Screen.width / 2 + 3, Screen.height - 61, 50f, 50f);
		if (quitar)
		{
			// The flag is cleared after one decrement, so each press removes at most one player.
			VarPublicas.num--;
			quitar = false;
		}
	}

	public virtual void OnGUI()
	{
	}
}
