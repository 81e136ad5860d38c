/// <summary>
/// At Start it caches the pruebaMovimiento component of the assigned token, and on each collision
/// it reads that component's per-token square list.
/// </summary>
[System.Serializable]
public class pruebaCasillas : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject ficha;
	private pruebaMovimiento scriptPruebaMovimiento;
	public virtual void Start ()
	{
		scriptPruebaMovimiento = (ficha.gameObject.GetComponent("pruebaMovimiento") as pruebaMovimiento);
	}
	public virtual void Update ()
	{
	}
	public virtual void OnCollisionEnter ()
	{
		UnityScript.Lang.Array casillasFicha = scriptPruebaMovimiento.casillas;
	}
	public virtual void Main ()
	{
	}
}
