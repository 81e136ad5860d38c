/*
 * A trigger on one spot of a square: entering sets that spot's entry in the square's
 * estadoPosiciones to true, which the movers read as available, and leaving shrinks the collider
 * height back to 1.
 */
using UnityEngine;

[System.Serializable]
public class liberarPosiciones : MonoBehaviour {
	public int valorPosicion;
	public GameObject posicionesCasilla;
	posicionesCasilla scriptPosicionesCasilla;
	
	// Use this for initialization
	public virtual void Start () {
		scriptPosicionesCasilla = posicionesCasilla.gameObject.GetComponent("posicionesCasilla") as posicionesCasilla;
	}
		
	public virtual void OnTriggerEnter () {
		print("ENTRA");
		scriptPosicionesCasilla.estadoPosiciones[valorPosicion] = true;
	}
	
	public virtual void OnTriggerExit () {
		print("SALE");
		Vector3 tamano = GetComponent<BoxCollider>().size;
		tamano.y = 1;
		GetComponent<BoxCollider>().size = tamano;
	}
	
	public virtual void Main () {}
}
