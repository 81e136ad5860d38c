/*
 * Turns the audio listener on in scene 0 and off in scenes 2 and 3, but only once fueraIntro is
 * set.
 */
using System;
using UnityEngine;

[Serializable]
public class audioJuego : MonoBehaviour
{
	public AudioListener musica;

	public bool fueraIntro;

	public virtual void Update()
	{
		if (fueraIntro && Application.loadedLevel == 0)
		{
			musica.enabled = true;
		}
		else if (fueraIntro && (Application.loadedLevel == 2 || Application.loadedLevel == 3))
		{
			musica.enabled = false;
		}
	}
}
