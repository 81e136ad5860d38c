/*
 * Tracks which of the 12 players is being edited and fills in a default name when one is blank.
 * Each NombreJugadorN button copies that row's name into the editor and sets nombreEscogido. It
 * then calls NombreVacio, which reloads the avatar, colour slider and name for that index through
 * cogerAvatarActual and menuPpal on the same object.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class cogerNombreActual : MonoBehaviour
{
	public Text[] listaNombresTemporales;

	public int nombreEscogido;

	private string[] listaNombresPred;

	public Text nombreJugadorColor;

	private menuPpal scriptMenuPpal;

	private cogerAvatarActual scriptCogerAvatarActual;

	public cogerNombreActual()
	{
		// Default names by player index. These are used both to fill blank names and to reset the
		// shared name list.
		listaNombresPred = new string[12]
		{
			"Tom",
			"Frederich",
			"Barton",
			"Zombie",
			"Miry",
			"Kairi",
			"Core",
			"Jack X",
			"Hugo",
			"Bobby",
			"Pinky",
			"Jordan"
		};
	}

	public virtual void Start()
	{
		scriptMenuPpal = gameObject.GetComponent("menuPpal") as menuPpal;
		scriptCogerAvatarActual = gameObject.GetComponent("cogerAvatarActual") as cogerAvatarActual;
	}

	public virtual void RestaurarNombres()
	{
		// Overwrites every shared player name with its default, by matching index.
		for (int i = 0; i < 12; i++)
		{
			VarPublicas.listaNombres[i] = listaNombresPred[i];
		}
	}

	public virtual void NombreVacio()
	{
		// The avatar and slider are loaded for the current nombreEscogido, so callers must set the
		// index first.
		scriptCogerAvatarActual.Iniciar();
		scriptMenuPpal.sliderColor.value = scriptMenuPpal.listaValorSliderColor[nombreEscogido];
		// A blank name falls back to the default for its slot. For example, an empty name for
		// index 2 becomes "Barton".
		if (nombreJugadorColor.text == string.Empty)
		{
			nombreJugadorColor.text = listaNombresPred[nombreEscogido];
		}
	}

	public virtual void NombreJugador1()
	{
		// The name is copied and the index set before NombreVacio, which depends on both. The same
		// order holds in every NombreJugadorN.
		nombreJugadorColor.text = listaNombresTemporales[0].text;
		nombreEscogido = 0;
		NombreVacio();
	}

	public virtual void NombreJugador2()
	{
		nombreJugadorColor.text = listaNombresTemporales[1].text;
		nombreEscogido = 1;
		NombreVacio();
	}

	public virtual void NombreJugador3()
	{
		nombreJugadorColor.text = listaNombresTemporales[2].text;
		nombreEscogido = 2;
		NombreVacio();
	}

	public virtual void NombreJugador4()
	{
		nombreJugadorColor.text = listaNombresTemporales[3].text;
		nombreEscogido = 3;
		NombreVacio();
	}

	public virtual void NombreJugador5()
	{
		nombreJugadorColor.text = listaNombresTemporales[4].text;
		nombreEscogido = 4;
		NombreVacio();
	}

	public virtual void NombreJugador6()
	{
		nombreJugadorColor.text = listaNombresTemporales[5].text;
		nombreEscogido = 5;
		NombreVacio();
	}

	public virtual void NombreJugador7()
	{
		nombreJugadorColor.text = listaNombresTemporales[6].text;
		nombreEscogido = 6;
		NombreVacio();
	}

	public virtual void NombreJugador8()
	{
		nombreJugadorColor.text = listaNombresTemporales[7].text;
		nombreEscogido = 7;
		NombreVacio();
	}

	public virtual void NombreJugador9()
	{
		nombreJugadorColor.text = listaNombresTemporales[8].text;
		nombreEscogido = 8;
		NombreVacio();
	}

	public virtual void NombreJugador10()
	{
		nombreJugadorColor.text = listaNombresTemporales[9].text;
		nombreEscogido = 9;
		NombreVacio();
	}

	public virtual void NombreJugador11()
	{
		nombreJugadorColor.text = listaNombresTemporales[10].text;
		nombreEscogido = 10;
		NombreVacio();
	}

	public virtual void NombreJugador12()
	{
		nombreJugadorColor.text = listaNombresTemporales[11].text;
		nombreEscogido = 11;
		NombreVacio();
	}
}
