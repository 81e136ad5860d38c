/*
 * Runs the intro sequence. The first time, the company screen shows for 4.3 seconds and then the
 * legal notices for another 4.3. After that the logo and buttons appear.
 */
using System.Collections;
using System;
using UnityEngine;

[Serializable]
public class MuestraCompañia : MonoBehaviour
{
	public GameObject avisosLegales;

	public GameObject compania;

	public GameObject logo;

	public GameObject panelBotones;

	public virtual IEnumerator Start()
	{
		if (VarPublicas.mostrarCompania)
		{
			yield return new WaitForSeconds(4.3f);
			avisosLegales.SetActive(true);
			compania.SetActive(false);
			yield return new WaitForSeconds(4.3f);
			avisosLegales.SetActive(false);
			logo.SetActive(true);
			panelBotones.SetActive(true);
			// Clearing the shared flag makes later loads of this scene take the else branch and
			// show the logo and buttons at once.
			VarPublicas.mostrarCompania = false;
		}
		else
		{
			compania.SetActive(false);
			logo.SetActive(true);
			panelBotones.SetActive(true);
		}
	}
}
