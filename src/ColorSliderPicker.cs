/*
 * Maps a slider value from 0 to 1530 onto a hue ring in six bands of 255, each band ramping one
 * channel up or down, and paints both images with the result.
 */
using UnityEngine;
using UnityEngine.UI;

public class ColorSliderPicker : MonoBehaviour {

	public Slider sliderColor;
	public Image imagen;
	public Image imagenJugador;

	public void CambioColor () {
		float valor = sliderColor.value;

		if (valor >= 0 && valor <= 255) {
			PonerColor(new Color32(255, (byte)valor, 0, 255));
		}
		if (valor >= 256 && valor <= 510) {
			// Example: 383 falls in the second band, giving red 255 - 128 = 127 and green 255, a
			// yellow-green.
			PonerColor(new Color32((byte)(255 - (valor - 255)), 255, 0, 255));
		}
		if (valor >= 511 && valor <= 765) {
			PonerColor(new Color32(0, 255, (byte)(valor - 511), 255));
		}
		if (valor >= 766 && valor <= 1020) {
			PonerColor(new Color32(0, (byte)(255 - (valor - 766)), 255, 255));
		}
		if (valor >= 1021 && valor <= 1275) {
			PonerColor(new Color32((byte)(valor - 1021), 0, 255, 255));
		}
		if (valor >= 1276 && valor <= 1530) {
			PonerColor(new Color32(255, 0, (byte)(255 - (valor - 1276)), 255));
		}
	}

	private void PonerColor (Color32 nuevoColor) {
		imagen.color = nuevoColor;
		imagenJugador.color = nuevoColor;
	}
}
