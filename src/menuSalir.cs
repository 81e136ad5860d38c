/*
 * Handles the pause menu. It can return to scene 0 after resetting the shared player state, swap
 * the pause controls for a quit confirmation and back again, quit the application, or open a
 * social page.
 */
using System;
using UnityEngine;

[Serializable]
public class menuSalir : MonoBehaviour
{
	public GameObject guiVolver;

	public GameObject guiSalir;

	public GameObject textoPausa;

	public GameObject guiSi;

	public GameObject guiNo;

	public GameObject textoSalir;

	public virtual void Atras()
	{
		// Avatars are reset for the current players before the count is changed, because the loop
		// uses VarPublicas.num as its limit.
		for (int i = 0; i < VarPublicas.num; i++)
		{
			VarPublicas.listaAvatares[i] = new Texture2D(5, 5);
		}
		// Restores the defaults of two players and the small board before reloading scene 0.
		VarPublicas.num = 2;
		VarPublicas.tableroGrande = false;
		Application.LoadLevel(0);
	}

	public virtual void BotonSalir()
	{
		guiVolver.SetActive(false);
		guiSalir.SetActive(false);
		textoPausa.SetActive(false);
		guiSi.SetActive(true);
		guiNo.SetActive(true);
		textoSalir.SetActive(true);
	}

	public virtual void Cancelar()
	{
		guiVolver.SetActive(true);
		guiSalir.SetActive(true);
		textoPausa.SetActive(true);
		guiSi.SetActive(false);
		guiNo.SetActive(false);
		textoSalir.SetActive(false);
	}

	public virtual void SalirApp()
	{
		Application.Quit();
	}

	public virtual void Face()
	{
		float timeSinceLevelLoad = Time.timeSinceLevelLoad;
		Application.OpenURL("fb://page/000000000000000");
		// The web page is also opened unless more than one second of level time passed while the
		// app link was being opened.
		if (!(Time.timeSinceLevelLoad - timeSinceLevelLoad > 1f))
		{
			Application.OpenURL("https://www.facebook.com/examplestudio");
		}
	}
}
