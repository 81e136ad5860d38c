/*
 * Reports a die face for dado: entering its trigger writes numero, 3 by default, into resultado on
 * the detector.
 */
using UnityEngine;

[System.Serializable]
public class cara4Valor3 : MonoBehaviour
{
	
	public GameObject detector;
	private dado scriptDado;
	public int numero;
	
	public cara4Valor3()
	{
		numero = 3;
	}
	
	public virtual void  Awake()
	{
		scriptDado = (detector.gameObject.GetComponent("dado") as dado);
	}
	
	public virtual void  OnTriggerEnter()
	{
		scriptDado.resultado = numero;
	}
	
	/// <summary>
	/// Exit sets 0, which dado's TirarDado then replaces with 1.
	/// </summary>
	public virtual void  OnTriggerExit()
	{
		scriptDado.resultado = 0;
	}
	
	public virtual void  Main()
	{
	}
}
