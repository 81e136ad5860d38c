/*
 * Rolls a physics die in a coroutine: the die camera is raised in depth, the die is spun in
 * mid-air with random torque and then dropped, and once it has had time to settle,
 * movimientoGrande on the same object starts the move using resultado.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class dado2 : MonoBehaviour {
	float tiempo;
	public int resultado;
	public int movimientoCasillas;
	
	public Camera camDado;
	movimientoGrande scriptMovimiento;
	public int sumaResultados;

	// Use this for initialization
	public virtual void Start () {

		scriptMovimiento = gameObject.GetComponent("movimientoGrande") as movimientoGrande;



	}
	
	// Update is called once per frame
	public virtual void Update () {
		// Keeps the die camera at height 4 directly above the die every frame.
		camDado.transform.position = new Vector3(transform.position.x, 4, transform.position.z);
		
		
	
		
	}
	
	public virtual IEnumerator TirarDado () {
		
		
		
		camDado.depth = 3;
		
		rigidbody.useGravity = false;
		transform.eulerAngles = new Vector3 (Random.Range (0, 360), Random.Range (0, 360), Random.Range (0, 360));
		transform.position = new Vector3 (-40, 2, 0);

		rigidbody.maxAngularVelocity = 20;
		// Adds a random impulse every 0.1 s until tiempo reaches 0.5, about five kicks; tiempo is
		// reset afterwards so the next roll spins again.
		while (tiempo < .5f) {
			rigidbody.AddTorque (new Vector3 (Random.Range (5, 20), Random.Range (5, 20), Random.Range (5, 20)),
                            ForceMode.Impulse);
			yield return new WaitForSeconds (0.1f);
			tiempo += 0.1f;
		}
		tiempo = 0;
		
		
		rigidbody.useGravity = true;
				
		yield return new WaitForSeconds(3);
		
		if(resultado == 0){
			print("RESULTADO ES 0");
			yield return new WaitForSeconds (3);
			print(resultado);
			
		camDado.depth = 0;
		StartCoroutine(scriptMovimiento.CalcularCasilla());
			
		}else{
		print(resultado);
		camDado.depth = 0;
		StartCoroutine(scriptMovimiento.CalcularCasilla());
		}
		
		
		
		sumaResultados += resultado;
	}
	
	public virtual void Main () {}
}
