/*
 * Animates the background image through a looping rainbow while estadoCambio is true. Each physics
 * step advances a counter from 0 to 1530 and picks one of six 255-step ramps, each raising or
 * lowering one colour channel. The result is a full red, yellow, green, cyan, blue, magenta cycle.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class FondoJuego : MonoBehaviour
{
	public Image fondoJuego;

	/// <summary>
	/// Hue counter for the cycle; it is incremented before it is read, so the first shown value is
	/// 1.
	/// </summary>
	private int num;

	public bool estadoCambio;

	public FondoJuego()
	{
		estadoCambio = true;
	}

	public virtual void FixedUpdate()
	{
		if (estadoCambio)
		{
			num++;
			// After 1530 the counter wraps to 0, which shows pure red (255, 0, 0) and closes the
			// loop with the magenta ramp.
			if (num > 1530)
			{
				num = 0;
			}
			if (num >= 0 && num <= 255)
			{
				fondoJuego.color = new Color32(byte.MaxValue, (byte)num, 0, byte.MaxValue);
			}
			if (num >= 256 && num <= 510)
			{
				// Second ramp: red falls while green stays full. For example, num 300 gives red
				// 255 - 45 = 210, and num 510 gives red 0.
				fondoJuego.color = new Color32((byte)(255 - (num - 255)), byte.MaxValue, 0, byte.MaxValue);
			}
			if (num >= 511 && num <= 765)
			{
				fondoJuego.color = new Color32(0, byte.MaxValue, (byte)(num - 511), byte.MaxValue);
			}
			if (num >= 766 && num <= 1020)
			{
				fondoJuego.color = new Color32(0, (byte)(255 - (num - 766)), byte.MaxValue, byte.MaxValue);
			}
			if (num >= 1021 && num <= 1275)
			{
				fondoJuego.color = new Color32((byte)(num - 1021), 0, byte.MaxValue, byte.MaxValue);
			}
			if (num >= 1276 && num <= 1530)
			{
				// Last ramp: blue falls from 255 at 1276 to 1 at 1530, which leads back to red.
				fondoJuego.color = new Color32(byte.MaxValue, 0, (byte)(255 - (num - 1276)), byte.MaxValue);
			}
		}
	}
}
