/*
 * Rolls a physics die and hands the result to movimiento. TirarDado spins the die in the air for
 * about half a second and drops it. It then waits three seconds for a face trigger to set
 * resultado and starts movimiento.CalcularCasilla as a coroutine.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class dado : MonoBehaviour
{
	
	private float tiempo;
	public int resultado;
	public int movimientoCasillas;
	public Camera camDado;
	private movimiento scriptMovimiento;
	
	public virtual void  Start()
	{
		scriptMovimiento = (gameObject.GetComponent("movimiento") as movimiento);
	}
	
	public virtual void  Update()
	{
		camDado.transform.position = new Vector3(transform.position.x, 4, transform.position.z);
	}
	
	public virtual IEnumerator  TirarDado()
	{
		
		// Depth 3 draws the die camera over the other views; it drops back to 0 before the token
		// moves.
		camDado.depth = 3;
		rigidbody.useGravity = false;
		this.transform.eulerAngles = new Vector3(Random.Range(0, 360), Random.Range(0, 360), Random.Range(0, 360));
		this.transform.position = new Vector3(-40, 2, 0);
		rigidbody.maxAngularVelocity = 20;
		while (tiempo < 0.5f) {
			rigidbody.AddTorque(Random.Range(5, 20), Random.Range(5, 20), Random.Range(5, 20), ForceMode.Impulse);
			yield return new WaitForSeconds(0.1f);
			tiempo += 0.1f;
		}
		tiempo = 0;
		rigidbody.useGravity = true;
		yield return new WaitForSeconds(3);
		
		//BETATESTING---------------------
		if (resultado == 0) {
			print("RESULTADO ES 0");
			resultado = 1;
			print(resultado);
			
			camDado.depth = 0;
			StartCoroutine(scriptMovimiento.CalcularCasilla());
		} else {
			print(resultado);
			
			
			
			camDado.depth = 0;
			StartCoroutine(scriptMovimiento.CalcularCasilla());
		}
	}
	
	
	public virtual void  Main()
	{
	}
}
