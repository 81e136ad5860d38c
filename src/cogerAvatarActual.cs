/*
 * Manages each player's avatar: a picked preset, or a photo from the device camera. The selected
 * player index comes from cogerNombreActual on the same object, and player colours come from
 * menuPpal. The preview image (avatarPred) holds the choice until BotonAsignarAvatar copies it
 * into that player's list image.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class cogerAvatarActual : MonoBehaviour
{
	public RawImage avatarPred;

	public Image colorJugador;

	public Texture[] listaAvatares;

	public Button[] desactivarAvatar;

	private int numeroDeAvatar;

	public RawImage[] listaAvataresJugadores;

	private cogerNombreActual scriptCogerNombreActual;

	private menuPpal scriptMenuPpal;

	public RawImage rawimage;

	public WebCamTexture[] webcamTexture;

	public RectTransform botonHacerFoto;

	public Texture texturaLogoFoto;

	public virtual void Start()
	{
		scriptCogerNombreActual = gameObject.GetComponent("cogerNombreActual") as cogerNombreActual;
		scriptMenuPpal = gameObject.GetComponent("menuPpal") as menuPpal;
		// Creates one camera texture per player. Every array indexed by nombreEscogido needs at
		// least 12 entries.
		for (int i = 0; i < 12; i++)
		{
			webcamTexture[i] = new WebCamTexture();
		}
	}

	/// <summary>
	/// Shows the live feed for the selected player, on a new camera texture so a photo already
	/// taken stays as it was, and stretches the shutter button to full screen so any tap takes the photo.
	/// </summary>
	public virtual void Camara()
	{
		webcamTexture[scriptCogerNombreActual.nombreEscogido] = new WebCamTexture();
		avatarPred.texture = texturaLogoFoto;
		rawimage.texture = webcamTexture[scriptCogerNombreActual.nombreEscogido];
		rawimage.material.mainTexture = webcamTexture[scriptCogerNombreActual.nombreEscogido];
		webcamTexture[scriptCogerNombreActual.nombreEscogido].Play();
		botonHacerFoto.sizeDelta = new Vector2(Screen.width, Screen.height);
	}

	public virtual void HacerFoto()
	{
		// Pausing before assigning the texture makes the preview hold the current frame. The
		// camera is then stopped.
		webcamTexture[scriptCogerNombreActual.nombreEscogido].Pause();
		avatarPred.texture = webcamTexture[scriptCogerNombreActual.nombreEscogido];
		rawimage.texture = texturaLogoFoto;
		webcamTexture[scriptCogerNombreActual.nombreEscogido].Stop();
	}

	public virtual void DesactivarAvatar()
	{
		// Exactly one button, the one for the chosen avatar, is left non-interactive. This needs
		// at least 15 buttons.
		for (int i = 0; i < 15; i++)
		{
			if (i == numeroDeAvatar)
			{
				desactivarAvatar[i].interactable = false;
			}
			else
			{
				desactivarAvatar[i].interactable = true;
			}
		}
	}

	public virtual void Iniciar()
	{
		// Re-enables all 15 avatar buttons and loads the selected player's current avatar and
		// colour into the preview.
		for (int i = 0; i < 15; i++)
		{
			desactivarAvatar[i].interactable = true;
		}
		avatarPred.texture = listaAvataresJugadores[scriptCogerNombreActual.nombreEscogido].texture;
		colorJugador.color = scriptMenuPpal.listadoImagenColor[scriptCogerNombreActual.nombreEscogido].color;
	}

	public virtual void Avatar(int i)
	{
		avatarPred.texture = listaAvatares[i];
		// The index is stored before DesactivarAvatar runs, because that method reads it to decide
		// which button to disable.
		numeroDeAvatar = i;
		DesactivarAvatar();
	}

	public virtual void BotonAsignarAvatar()
	{
		// Commits the preview, whether a preset or a photo, to the selected player's entry in the
		// list.
		listaAvataresJugadores[scriptCogerNombreActual.nombreEscogido].texture = avatarPred.texture;
	}
}
