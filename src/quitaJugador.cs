using System;
using UnityEngine;

[Serializable]
public class quitaJugador : MonoBehaviour
{
	private bool numero;

	public Color color;

	public virtual void Start()
	{
	}

	/// <summary>
	/// The tap only marks a removal; Update applies it, and only while more than two players
	/// remain.
	/// </summary>
	public virtual void OnMouseDown()
	{
		guiTexture.color = Color.white;
		if (VarPublicas.num > 2)
		{
			numero = true;
		}
	}

	public virtual void OnMouseUp()
	{
		guiTexture.color = color;
	}

	public virtual void Update()
	{
		bool flag = true;
		// The button is re-placed every frame to stay anchored to the current screen size.
		guiTexture.pixelInset = new Rect(Screen.width / 2 + 3, Screen.height - 61, 50f, 50f);
		if (numero == flag)
		{
			VarPublicas.num--;
			numero = false;
		}
	}

	public virtual void OnGUI()
	{
	}
}
