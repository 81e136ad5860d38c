/*
 * Spins the turn marker and, once the intro rotation is over, floats it above the piece at index
 * cont.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class indicarJugador : MonoBehaviour
{
	public GameObject camaraPov;

	private Rotar scriptRotar;

	private posicionarFichas scriptPosicionarFichas;

	public int cont;

	public GameObject senal;

	public virtual void Start()
	{
		scriptPosicionarFichas = gameObject.GetComponent("posicionarFichas") as posicionarFichas;
		scriptRotar = camaraPov.gameObject.GetComponent("Rotar") as Rotar;
	}

	public virtual void Update()
	{
		// The marker turns 100 degrees per second around its Y axis.
		senal.transform.Rotate(Vector3.up * 100 * Time.deltaTime);
	}

	public virtual void OnGUI()
	{
		if (!scriptRotar.rotando)
		{
			// When cont reaches num it wraps back to 0, so the index stays within 0 to num-1 for
			// non-negative values.
			if (cont == scriptPosicionarFichas.num)
			{
				cont = 0;
			}
			if (cont < scriptPosicionarFichas.num)
			{
				GameObject ficha = (GameObject)scriptPosicionarFichas.fichas[cont];
				senal.transform.localScale = new Vector3(0.05f, 0.1f, 0.05f);
				// OnGUI can run several times per frame, but it sets the same position each time,
				// so repeated calls have no extra effect.
				senal.transform.position = ficha.transform.position + new Vector3(0, 1.2f, 0);
			}
		}
	}
}
