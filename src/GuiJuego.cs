/*
 * Drives the in-game menu buttons: switching between three cameras, rolling the die, pausing,
 * resuming and leaving to the first scene. Start caches the die, camera-rotation and
 * piece-placement components, so it must run before Update or any button method. The verGUI flag
 * and Rotar's rotando flag together decide when Update brings the player panel back.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class GuiJuego : MonoBehaviour
{
	public GUIStyle guiVista;

	public Camera camPov;

	public Camera camAll;

	public Camera camPicada;

	public GUIStyle guiDado;

	public bool verGUI = true;

	public GUIStyle guiPausa;

	public GameObject canvasPausa;

	public GameObject canvasJugador;

	public GameObject canvasVerdes;

	public GameObject camaraPov;

	private Rotar scriptRotar;

	public GameObject detector;

	private dado scriptDado;

	public bool rotando = true;

	public GameObject senal;

	private posicionarFichas scriptPosicionarFichas;

	public Canvas canvasFondo;

	public virtual void Start()
	{
		// Components are looked up by type name, so the cast yields null if no component with that
		// name is attached.
		scriptDado = detector.gameObject.GetComponent("dado") as dado;
		scriptRotar = camaraPov.gameObject.GetComponent("Rotar") as Rotar;
		scriptPosicionarFichas = gameObject.GetComponent("posicionarFichas") as posicionarFichas;
	}

	public virtual void Update()
	{
		// The player panel reappears on the frame after the intro rotation ends and again after
		// Volver sets verGUI, but never while a roll or pause has cleared verGUI.
		if (!scriptRotar.rotando && verGUI)
		{
			canvasJugador.SetActive(true);
		}
	}

	public virtual void Camara()
	{
		int indice;
		GameObject ficha;
		int indice2;
		GameObject ficha2;
		int angulo;
		Vector3 rotacion;
		int angulo2;
		Vector3 rotacion2;
		// Depth 2 marks the front camera, and each call rotates the views as Pov, Picada, All,
		// then Pov again. Example: Pov 2 gives Picada 2, All 1, Pov 0.
		if (camPov.depth == 2)
		{
			senal.SetActive(false);
			for (indice = 0; indice < VarPublicas.num; indice++)
			{
				ficha = (GameObject)scriptPosicionarFichas.fichasCabeza[indice];
				// In the overhead view the pieces' X tilt is set to 0, and the signal marker is
				// hidden.
				angulo = 0;
				rotacion = ficha.transform.eulerAngles;
				rotacion.x = angulo;
				ficha.transform.eulerAngles = rotacion;
			}
			camPicada.depth = 2;
			canvasFondo.worldCamera = camPicada;
			camAll.depth = 1;
			camPov.depth = 0;
		}
		else if (camPicada.depth == 2)
		{
			senal.SetActive(true);
			for (indice2 = 0; indice2 < VarPublicas.num; indice2++)
			{
				ficha2 = (GameObject)scriptPosicionarFichas.fichasCabeza[indice2];
				// The All view tilts each piece to 50 degrees on X and shows the marker again.
				angulo2 = 50;
				rotacion2 = ficha2.transform.eulerAngles;
				rotacion2.x = angulo2;
				ficha2.transform.eulerAngles = rotacion2;
			}
			camPicada.depth = 0;
			camAll.depth = 2;
			canvasFondo.worldCamera = camAll;
			camPov.depth = 1;
		}
		else
		{
			camPicada.depth = 1;
			camAll.depth = 0;
			camPov.depth = 2;
			canvasFondo.worldCamera = camPov;
		}
	}

	public virtual void Dado()
	{
		verGUI = false;
		canvasJugador.SetActive(false);
		canvasVerdes.SetActive(false);
		// The die's coroutine runs on this component, so disabling this object would stop the
		// roll.
		StartCoroutine(scriptDado.TirarDado());
	}

	public virtual void Pausa()
	{
		canvasPausa.SetActive(true);
		canvasJugador.SetActive(false);
		canvasVerdes.SetActive(false);
		verGUI = false;
	}

	public virtual void Volver()
	{
		canvasPausa.SetActive(false);
		verGUI = true;
	}

	public virtual void Sonido()
	{
	}

	public virtual void Salir()
	{
		for (int i = 0; i < VarPublicas.num; i++)
		{
			// Only the first num avatar slots are reset before scene 0 reloads. The tableroGrande
			// flag is cleared inside the loop, so it stays unchanged when num is 0.
			VarPublicas.listaAvatares[i] = new Texture2D(5, 5);
			VarPublicas.listaAvataresCam[i] = new WebCamTexture();
			VarPublicas.tableroGrande = false;
		}
		Application.LoadLevel(0);
	}
}
