/*
 * Keeps two cameras on the current player's token: each frame, unless the Rotar component on the
 * POV camera reports it is rotating, both are placed relative to the token at index
 * indicarJugador.cont.
 */
using UnityEngine;

[System.Serializable]
public class CamaraPOV_Seguimiento : MonoBehaviour
{
	
	public GameObject camaraPOV;
	public GameObject camaraPicada;
	private posicionarFichas scriptPosicionarFichas;
	private indicarJugador scriptIndicarJugador;
	private Rotar scriptRotar;
	
	public virtual void  Start()
	{
		scriptPosicionarFichas = (gameObject.GetComponent("posicionarFichas") as posicionarFichas);
		scriptIndicarJugador = (gameObject.GetComponent("indicarJugador") as indicarJugador);
		scriptRotar = (camaraPOV.gameObject.GetComponent("Rotar") as Rotar);
	}
	
	public virtual void  Update()
	{
		if (!scriptRotar.rotando) {
			int i = scriptIndicarJugador.cont;
			
			
			GameObject ficha = (GameObject)scriptPosicionarFichas.fichas[i];
			
			
			// Subtracting (0,-2,2.5) puts the POV camera 2 up and 2.5 back on z; the overhead
			// camera sits 3 up and 0.3 back, pitched 90° to look straight down.
			camaraPOV.transform.position = ficha.transform.position - new Vector3(0, -2, 2.5f);
			camaraPicada.transform.position = ficha.transform.position - new Vector3(0, -3, 0.3f);
			camaraPicada.transform.eulerAngles = new Vector3(90, 0, 0);
		}
	}
	
	public virtual void  Main()
	{
	}
}
