/*
 * Covers the screen with a blocking image for 1.5 seconds, then disables three animators and hides
 * the image.
 */
using System.Collections;
using System;
using UnityEngine;

[Serializable]
public class anularMovimientoUI : MonoBehaviour
{
	public Animator[] anularAnimacion;

	public GameObject imagenAnular;

	public virtual IEnumerator Start()
	{
		imagenAnular.GetComponent<RectTransform>().sizeDelta = new Vector2(Screen.width, Screen.height);
		yield return new WaitForSeconds(1.5f);
		// Only the first three animators are disabled, so the array needs at least three entries.
		for (int i = 0; i < 3; i++)
		{
			anularAnimacion[i].enabled = false;
		}
		imagenAnular.SetActive(false);
	}
}
