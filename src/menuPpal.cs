/*
 * Runs the main menu. It keeps the player count between 2 and 12, and adding or removing a player
 * shows or hides that player's row, changes the row's alpha and moves the scrollbar. It switches
 * between the list, colour and avatar panels. The colour panel's OK button stores the picked
 * colour and slider value for the player chosen in cogerNombreActual. It also sets the shared
 * board-size flag.
 */
using System.Collections;
using Boo.Lang.Runtime;
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class menuPpal : MonoBehaviour
{
	public GameObject ObjNumeroJugadores;

	private Text numeroJugadores;

	public GameObject objListado;

	public GameObject objPadreListado;

	public GameObject objPadreFuera;

	public GameObject panelListado;

	public Scrollbar scrollBar;

	public RectTransform tamanoScroll;

	private int espacio;

	public GameObject panelColor;

	public GameObject panelAvatar;

	public GameObject panelJugador;

	public Texture[] listadoAvatares;

	public Color32[] listadoColores;

	public Image[] listadoImagenColor;

	public float[] listaValorSliderColor;

	public Slider sliderColor;

	private cogerNombreActual scriptCogerNombreActual;

	public GameObject objetoConScriptColor;

	private ColorSliderPicker scriptCambioColor;

	public Slider sliderComenzar;

	public RawImage imagenCopa;

	public GameObject ponerQuitarJugadores;

	public GameObject[] desactivaJugador;

	public Sprite imagenBloqueo;

	/// <summary>
	/// Scrollbar position, starting at 1 and moving 0.1 for each player added or removed.
	/// </summary>
	private double valorScroll;

	public menuPpal()
	{
		espacio = -5;
		valorScroll = 1.0;
	}

	public virtual IEnumerator Start()
	{
		scriptCogerNombreActual = gameObject.GetComponent("cogerNombreActual") as cogerNombreActual;
		// The colour picker is looked up by its class name on the separate colour object.
		scriptCambioColor = objetoConScriptColor.gameObject.GetComponent("ColorSliderPicker") as ColorSliderPicker;
		numeroJugadores = ObjNumeroJugadores.GetComponent<Text>();
		// Waits one second before resetting the scrollbar to the top.
		yield return new WaitForSeconds(1);
		scrollBar.value = 1f;
	}

	public virtual void Update()
	{
		// Shows the shared player count on screen every frame, so any script that changes it is
		// reflected here.
		numeroJugadores.text = VarPublicas.num.ToString();
	}

	public virtual void sumarNumero()
	{
		// The count stops at 12, so the 12-entry row array is never read out of range.
		if (VarPublicas.num < 12)
		{
			VarPublicas.num++;
			// The count is incremented first, so the lookup builds the name from the new count.
			// For example, going from 2 to 3 finds "Jugador 3" and activates desactivaJugador[2].
			GameObject fila = GameObject.Find(RuntimeServices.op_Addition("Jugador ", VarPublicas.num));
			desactivaJugador[VarPublicas.num - 1].SetActive(true);
			fila.GetComponent<Image>().sprite = imagenBloqueo;
			Color color = fila.GetComponent<Image>().color;
			color.a = 0;
			fila.GetComponent<Image>().color = color;
			// Each added player lowers the scrollbar by 0.1. The first addition moves it from 1.0
			// to 0.9.
			valorScroll -= 0.1f;
			scrollBar.value = (float)valorScroll;
		}
	}

	public virtual void restarNumero()
	{
		// The count never drops below 2.
		if (VarPublicas.num > 2)
		{
			// The row is found before the decrement, so it is the last active player's row that
			// gets hidden.
			GameObject fila = GameObject.Find(RuntimeServices.op_Addition("Jugador ", VarPublicas.num));
			desactivaJugador[VarPublicas.num - 1].SetActive(false);
			fila.GetComponent<Image>().sprite = imagenBloqueo;
			Color color = fila.GetComponent<Image>().color;
			color.a = 255;
			fila.GetComponent<Image>().color = color;
			VarPublicas.num--;
			valorScroll += 0.1f;
			scrollBar.value = (float)valorScroll;
		}
	}

	public virtual void botonColor()
	{
		panelListado.SetActive(false);
		panelJugador.SetActive(false);
		panelColor.SetActive(true);
		panelAvatar.SetActive(false);
		ponerQuitarJugadores.SetActive(false);
	}

	public virtual void botonColorOK()
	{
		// All three stores use the player selected in cogerNombreActual. The slider value is kept
		// so NombreVacio can restore it when that player is picked again.
		listaValorSliderColor[scriptCogerNombreActual.nombreEscogido] = sliderColor.value;
		listadoImagenColor[scriptCogerNombreActual.nombreEscogido].color = scriptCambioColor.imagen.color;
		listadoColores[scriptCogerNombreActual.nombreEscogido] = scriptCambioColor.imagen.color;
		panelListado.SetActive(true);
		panelColor.SetActive(false);
		ponerQuitarJugadores.SetActive(true);
		panelJugador.SetActive(true);
	}

	public virtual void botonAvatar()
	{
		panelListado.SetActive(false);
		panelJugador.SetActive(false);
		panelAvatar.SetActive(true);
		panelColor.SetActive(false);
		ponerQuitarJugadores.SetActive(false);
	}

	public virtual void botonAvatarOK()
	{
		panelListado.SetActive(true);
		panelAvatar.SetActive(false);
		ponerQuitarJugadores.SetActive(true);
		panelJugador.SetActive(true);
	}

	public virtual void botonTableroGrande()
	{
		VarPublicas.tableroGrande = true;
	}

	public virtual void botonTableroPequeno()
	{
		VarPublicas.tableroGrande = false;
	}
}
