/*
 * Orbits the camera around casilla until any key is pressed, then fixes the view and ends the
 * intro. Other scripts read its rotando flag to tell when play has started.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Rotar : MonoBehaviour
{
	public GameObject casilla;

	public bool rotando = true;

	public GameObject canvasJugador;

	private posicionarFichas scriptPosicionarFichas;

	public GameObject camaraPov;

	public virtual void Start()
	{
		scriptPosicionarFichas = camaraPov.gameObject.GetComponent("posicionarFichas") as posicionarFichas;
	}

	public virtual void Update()
	{
		if (rotando)
		{
			// The orbit turns 20 degrees per second around the world Y axis.
			transform.RotateAround(casilla.transform.position, Vector3.up, 20 * Time.deltaTime);
			if (Input.anyKeyDown)
			{
				GameObject ficha = (GameObject)scriptPosicionarFichas.fichasCabeza[0];
				// Only the first head piece is rescaled when the intro ends.
				ficha.transform.localScale = new Vector3(2, 0.05f, 2.2f);
				transform.position = new Vector3(-7.5f, 2.5f, 4);
				transform.eulerAngles = new Vector3(40, 0, 0);
				canvasJugador.SetActive(true);
				rotando = false;
			}
		}
	}
}
