/*
 * Once the start slider reaches 1, copies each player's setup into VarPublicas and loads scene 3
 * for the large board or scene 2 otherwise. For each player it keeps a typed name only if it is
 * not empty and takes the colour from menuPpal. It stores the chosen avatar texture, or the webcam
 * texture in a separate list when that is the avatar.
 */
using UnityEngine;
using UnityEngine.UI;

public class EmpezarJuego : MonoBehaviour {

	public Slider sliderEmpezar;
	public Text[] listaNombres;
	public Image manoSlider;
	public Sprite mano2;

	private menuPpal scriptMenuPpal;
	private cogerAvatarActual scriptCogerAvatarActual;

	public void Start () {
		// Both components are looked up on this same GameObject, and Empezar reads from them.
		scriptMenuPpal = gameObject.GetComponent("menuPpal") as menuPpal;
		scriptCogerAvatarActual = gameObject.GetComponent("cogerAvatarActual") as cogerAvatarActual;
	}

	public void Update () {
		if (sliderEmpezar.value == 1) {
			Empezar();
		}
	}

	public void Empezar () {
		manoSlider.sprite = mano2;

		for (int i = 0; i < VarPublicas.num; i++) {
			if (listaNombres[i].text != "") {
				VarPublicas.listaNombres[i] = listaNombres[i].text;
			}

			VarPublicas.colorGuardado[i] = scriptMenuPpal.listadoColores[i];

			if (scriptCogerAvatarActual.listaAvataresJugadores[i].texture != scriptCogerAvatarActual.webcamTexture[i]) {
				VarPublicas.listaAvatares[i] = scriptCogerAvatarActual.listaAvataresJugadores[i].texture;
			} else {
				VarPublicas.listaAvataresCam[i] = scriptCogerAvatarActual.webcamTexture[i];
			}
		}

		if (VarPublicas.tableroGrande) {
			Application.LoadLevel(3);
		} else {
			Application.LoadLevel(2);
		}
	}
}
