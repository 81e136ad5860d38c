/*
 * Holds a reference to a Text field; its Start and Update do nothing.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class usarNombreActual : MonoBehaviour
{
	public Text nombreJugadorColor;

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}
}
