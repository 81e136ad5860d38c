using UnityEngine;

/// <summary>
/// Shows the challenge panel and takes the buttons that accept a challenge, take a penalty or
/// finish.
/// </summary>
[System.Serializable]
public class GUIPruebas : MonoBehaviour {
	private mostrarPruebas sPrueba;
	private casillasVerdes sCasillasVerdes;
	public GUIStyle estiloAceptar;
	public GUIStyle estiloCancelar;
	public bool aceptarPrueba;
	public bool aceptarDesafio;
	
	private GameObject camara;
	public Texture[] listaBotonVerde;
	public Sprite[] listaBotonRojo;
	private int contadorRojo;
	//Para cambiar el color verde
	public bool[] casillaNoCambiada;
	public GameObject canvasPruebas;
	public GameObject completo;
	public GameObject completo2;
	public UnityEngine.UI.Image castigo;
	public GameObject castigoObj;
	
	public void Start()
	{
		sPrueba = gameObject.GetComponent("mostrarPruebas") as mostrarPruebas;
		sCasillasVerdes = gameObject.GetComponent("casillasVerdes") as casillasVerdes;
	}

	public void Update()
	{
		//variable true
		bool cierto=true;
		//Si hay prueba, el pop up se ha puesto en pantalla y se ha eliminado el dado y la ficha pondremos todas las pruebas necesarias
		if(sPrueba.retoActivo == true && sPrueba.efectoMostrar == true && sPrueba.estadoEliminar == true)
		{
			// Si es la prueba de desafios y la casilla no esta verde.
			if((sPrueba.casillaDeLaPrueba == 18|| sPrueba.casillaDeLaPrueba == 21 || sPrueba.casillaDeLaPrueba == 24 || sPrueba.casillaDeLaPrueba == 26 || sPrueba.casillaDeLaPrueba == 28 || sPrueba.casillaDeLaPrueba == 29 || sPrueba.casillaDeLaPrueba == 31 || sPrueba.casillaDeLaPrueba == 32 || sPrueba.casillaDeLaPrueba == 34 || sPrueba.casillaDeLaPrueba == 35)
				&& casillaNoCambiada[sPrueba.casillaDeLaPrueba-1] == cierto)
			{
				canvasPruebas.SetActive(true);
				
				if(aceptarDesafio != true)
				{
					completo.SetActive(true);
					completo2.SetActive(false);
					castigoObj.SetActive(true);
					// contadorRojo picks the penalty image, so listaBotonRojo needs at least six
					// entries for the counter to reach 5.
					castigo.sprite = listaBotonRojo[contadorRojo];
				}
				else
				{
					completo.SetActive(false);
					completo2.SetActive(true);
					castigoObj.SetActive(false);
				}
			}
			else
			{
				//CREARLA EN BLANCO Y DESHABILITAR BOTONES
				canvasPruebas.SetActive(true);
				completo.SetActive(false);
				completo2.SetActive(true);
				castigoObj.SetActive(false);
			}
		}

	}
	//Para los botones de la GUI
	public void HacesPrueba()
	{
		aceptarDesafio = false;
		aceptarPrueba = true;
		//Para que puedan responder
		RestaurarValores();
		//Para convertir la casilla de la prueba y añadir el booleano a cambiada
		sCasillasVerdes.ConvertirCasilla();
		// Marks the square as changed, so that square no longer offers the penalty.
		casillaNoCambiada[sPrueba.casillaDeLaPrueba - 1]	= false;
	}
	public void Castigo()
	{
		// At most five penalties are counted, and the counter stops at 5; the button still
		// switches to finish after that.
		if(contadorRojo <= 4)
		{
			//el castigo que le meto
			sPrueba.castigo++;
			// el castigo que me meto
			contadorRojo++;
		}
		//Para que se cambie el boton
		aceptarDesafio = true;
	}
	public void Terminar()
	{
		aceptarDesafio = false;
		aceptarPrueba = true;
		//Para que puedan responder
		RestaurarValores();
	}
	//Para que la prueba no vuelva a aparecer de nuevo
	public void RestaurarValores() 
	{	
		//Poner esos valores por defecto para que se muestren los botones y el boton de salir desaparezca
		completo.SetActive(true);
		completo2.SetActive(false);
		castigoObj.SetActive(true);
		
		//Quitar todas las variables
		canvasPruebas.SetActive(false);

	}
}
