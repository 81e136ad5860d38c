/*
 * Rolls a physics die and then steps the current player's token. TirarDado runs as a coroutine: it
 * spins the die and lets it fall, then calls MoverFicha, which pushes the token forward and
 * advances indicarJugador.cont.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class betaDado : MonoBehaviour
{
	
	private float tiempo;
	public int resultado;
	public int movimientoCasillas;
	public Camera camDado;
	public GameObject detectarFichas;
	private posicionarFichas scriptPosicionarFichas;
	private indicarJugador scriptIndicarJugador;
	public GameObject detector;
	
	private GuiJuego scriptBotonDado;
	
	public virtual void  Awake()
	{
		scriptBotonDado = (detector.gameObject.GetComponent("GuiJuego") as GuiJuego);
		scriptPosicionarFichas = (detectarFichas.GetComponent("posicionarFichas") as posicionarFichas);
		scriptIndicarJugador = (detector.gameObject.GetComponent("indicarJugador") as indicarJugador);
	}
	
	public virtual void  Update()
	{
		// The die camera follows the die from a fixed height of 4.
		camDado.transform.position = new Vector3(transform.position.x, 4, transform.position.z);
	}
	
	public virtual IEnumerator  TirarDado()
	{
		
		camDado.depth = 3;
		rigidbody.useGravity = false;
		this.transform.eulerAngles = new Vector3(Random.Range(0, 360), Random.Range(0, 360), Random.Range(0, 360));
		this.transform.position = new Vector3(-40, 2, 0);
		rigidbody.maxAngularVelocity = 20;
		// Adds random impulse torque (an integer from 5 to 19 per axis) every 0.1 s until tiempo
		// reaches 2, about 20 kicks, with spin capped at an angular velocity of 20.
		while (tiempo < 2) {
			rigidbody.AddTorque(Random.Range(5, 20), Random.Range(5, 20), Random.Range(5, 20), ForceMode.Impulse);
			yield return new WaitForSeconds(0.1f);
			tiempo += 0.1f;
		}
		tiempo = 0;
		rigidbody.useGravity = true;
		yield return new WaitForSeconds(3);
		
		print(resultado);
		
		
		
		camDado.depth = 0;
		
		MoverFicha();
		
	}
	
	
	
	public virtual void  MoverFicha()
	{
		GameObject movF = (GameObject)scriptPosicionarFichas.fichas[scriptIndicarJugador.cont];
		movF.transform.Translate(Vector3.forward * 5);
		// Passes the turn by incrementing cont and shows the roll GUI again.
		scriptIndicarJugador.cont = scriptIndicarJugador.cont + 1;
		scriptBotonDado.verGUI = true;
	}
	public virtual void  Main()
	{
	}
}
