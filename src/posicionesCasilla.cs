using UnityEngine;

/// <summary>
/// Twelve standing spots on one square; true in estadoPosiciones means the spot is free.
/// </summary>
[System.Serializable]
public class posicionesCasilla : MonoBehaviour {
	public GameObject[] listaPosiciones;
	/// <summary>
	/// Its length must match listaPosiciones and the fixed 12 in LiberarEspacio.
	/// </summary>
	public bool[] estadoPosiciones = new bool[] {true, true, true, true, true, true, true, true, true, true, true, true};
	public bool muestraPrueba;
	//Para cogerla en el momento de enviar al jugador a la casilla de la prueba 
	public GameObject detectarFichas;
	private indicarJugador scriptIndicarJugador;
	public void Start()
	{
		scriptIndicarJugador=detectarFichas.gameObject.GetComponent("indicarJugador") as indicarJugador;
	}

	/// <summary>
	/// Frees every spot on the square at once.
	/// </summary>
	public void LiberarEspacio()
	{
		for(int a=0 ;a<12; a++)
		{
			estadoPosiciones[a]= true;
		}
	}
	public void Prueba()
	{
		print("Prueba "+this.gameObject.name);
	}
	
	public void OnGUI()
	{
		//Para que te vuelva a mostrar la prueba cada vez que tengas que caer en ella
		if(muestraPrueba == true)
			muestraPrueba = false;
	}
}
