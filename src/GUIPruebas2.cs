/*
 * Shows and switches the challenge panel while the companion mostrarPruebas2 component reports an
 * active, fully revealed challenge. On a fixed list of squares that have not yet been converted,
 * the panel offers a penalty option, shown with the sprite picked by the penalty counter, until a
 * penalty is accepted. On any other square, it shows only the completion layout. The public
 * methods HacesPrueba, Castigo and Terminar set the aceptarPrueba and aceptarDesafio flags that
 * other components read each frame, and reset the panel through RestaurarValores.
 */
using UnityEngine;

public class GUIPruebas2 : MonoBehaviour {

	private mostrarPruebas2 sPrueba;
	public GUIStyle estiloAceptar;
	public GUIStyle estiloCancelar;
	public bool aceptarPrueba;
	public bool aceptarDesafio;
	GameObject camara;
	
	public Texture[]	listaBotonVerde;
	
	public Sprite[]	listaBotonRojo;
	
	/// <summary>
	/// Counts accepted penalties. Castigo caps it at 5, so listaBotonRojo needs at least six
	/// sprites.
	/// </summary>
	int	contadorRojo=0;
	
	/// <summary>
	/// Indexed by square number minus one, so square 52 needs at least 52 entries.
	/// </summary>
	public bool[] casillaNoCambiada;

	private casillasVerdes sCasillasVerdes;
	private dado2 sDado;
	public GameObject canvasPruebas;
	public GameObject completo;
	public GameObject completo2;
	public UnityEngine.UI.Image castigo;
	public GameObject castigoObj;
	
	public virtual void Start () 
	{
		sPrueba =  this.gameObject.GetComponent("mostrarPruebas2") as mostrarPruebas2;

		sCasillasVerdes = this.gameObject.GetComponent ("casillasVerdes") as casillasVerdes;

		sDado = this.gameObject.GetComponent ("dado2") as dado2;
	}
	//CUANDO ESTA EN EL RETO
	
	
	
	public virtual void Update () 
	{
		if(sPrueba.retoActivo)
		{
			// Waits until the card has finished turning and the delayed estadoEliminar flag is
			// set, so the panel does not appear mid-animation.
			if(sPrueba.efectoMostrar && sPrueba.estadoEliminar)
			{
				
				// Squares with a penalty option; once HacesPrueba clears a square's entry in
				// casillaNoCambiada, that square falls to the else branch.
				if((sPrueba.casillaDeLaPrueba==15 || sPrueba.casillaDeLaPrueba==18 ||
				   sPrueba.casillaDeLaPrueba==20 || sPrueba.casillaDeLaPrueba==23 || sPrueba.casillaDeLaPrueba==25 || sPrueba.casillaDeLaPrueba==27 ||
				     sPrueba.casillaDeLaPrueba==30 || sPrueba.casillaDeLaPrueba==32 || sPrueba.casillaDeLaPrueba==34 ||
				     	sPrueba.casillaDeLaPrueba==36 || sPrueba.casillaDeLaPrueba==37 || sPrueba.casillaDeLaPrueba==38 ||
				     		sPrueba.casillaDeLaPrueba==40 || sPrueba.casillaDeLaPrueba==41 || sPrueba.casillaDeLaPrueba==43 ||
				     			sPrueba.casillaDeLaPrueba==44 || sPrueba.casillaDeLaPrueba==45 || sPrueba.casillaDeLaPrueba==47 ||
				     				sPrueba.casillaDeLaPrueba==48 || sPrueba.casillaDeLaPrueba==52)
				   && casillaNoCambiada[sPrueba.casillaDeLaPrueba-1]==true)
				{
					canvasPruebas.SetActive(true);

					if(aceptarDesafio == false)
					{
						completo.SetActive(true);
						completo2.SetActive(false);
						castigoObj.SetActive(true);

						// The sprite tracks how many penalties have been taken, e.g. after two
						// penalties it shows listaBotonRojo[2].
						castigo.sprite= listaBotonRojo[contadorRojo];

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
					canvasPruebas.SetActive(true);
					completo.SetActive(false);
					completo2.SetActive(true);
					castigoObj.SetActive(false);
				}
			}
		}
	}

	public virtual void HacesPrueba()
	{
		aceptarDesafio=false;
		aceptarPrueba=true;
		RestaurarValores();
		sCasillasVerdes.ConvertirCasilla();
		// Marks the square as converted after ConvertirCasilla runs, so later landings here no
		// longer offer the penalty.
		casillaNoCambiada[sPrueba.casillaDeLaPrueba-1] =false;
	}
	
	public virtual void Castigo()
	{	
		// Only the first five calls add a drink and advance the sprite; a sixth call leaves both
		// unchanged but still sets aceptarDesafio.
		if(contadorRojo<=4)
		{
			sPrueba.castigo+=1;

			contadorRojo++;

		}
		aceptarDesafio=true;		
	}
	
	public virtual void Terminar()
	{
		aceptarDesafio=false;
		aceptarPrueba=true;
		RestaurarValores();
	}	

	public virtual void RestaurarValores()
	{
		// Puts the default penalty layout back and hides the canvas; Update shows the canvas again
		// on the next frame if the challenge is still active.
		completo.SetActive(true);
		completo2.SetActive(false);
		castigoObj.SetActive(true);
		canvasPruebas.SetActive(false);
	}

}
