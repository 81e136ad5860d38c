/*
 * Colours the board green and builds num pieces from bare mesh components, all starting at one
 * board corner. It then spreads them over a grid of at most 3 rows by 4 columns, colouring each
 * one from the saved colour list.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class NoUsofichas : MonoBehaviour
{
	public GameObject tablero;

	public Type[] componentes = new Type[]
	{
		typeof(MeshCollider),
		typeof(MeshRenderer),
		typeof(MeshFilter)
	};

	public UnityScript.Lang.Array fichas = new UnityScript.Lang.Array();

	public Mesh malla;

	public int i;

	public virtual void Start()
	{
		tablero.GetComponent<Renderer>().material.color = Color.green;
		i = 0;
		while (i < VarPublicas.num)
		{
			GameObject nuevaFicha = new GameObject("Ficha " + (i + 1), componentes);
			((MeshFilter)nuevaFicha.GetComponent(typeof(MeshFilter))).mesh = malla;
			nuevaFicha.transform.position = new Vector3(-9.8f, 0.5f, 9.8f);
			nuevaFicha.transform.localScale = new Vector3(0.5f, 0.5f, 0.5f);
			fichas.Add(nuevaFicha);
			i++;
		}
		i = 0;
		// Each piece shifts k along X and j back along Z from the corner. Example: index 5 is j=1,
		// k=1, giving (-8.8, 0.5, 8.8). Pieces past index 11 stay at the corner with their default
		// colour.
		for (int j = 0; j < 3; j++)
		{
			for (int k = 0; k < 4; k++)
			{
				if (i >= VarPublicas.num)
				{
					continue;
				}
				GameObject ficha = (GameObject)fichas[i];
				float nuevaX = ficha.transform.position.x + k;
				Vector3 position = ficha.transform.position;
				position.x = nuevaX;
				ficha.transform.position = position;
				float nuevaZ = ficha.transform.position.z - j;
				Vector3 position2 = ficha.transform.position;
				position2.z = nuevaZ;
				ficha.transform.position = position2;
				fichas[i] = ficha;
				ficha.GetComponent<Renderer>().material.color = (Color)VarPublicas.colorGuardado[i];
				i++;
			}
		}
	}

	public virtual void Update()
	{
	}
}
