/// <summary>
/// Works like a dice-driven token mover. A Jump press adds a 1 to 6 roll to the current token's
/// square and prints the new square. The token then slides each frame toward the object named after
/// that number, bouncing back from 11 when it overshoots. Once it rests half a unit above the
/// square, the next token takes the turn, and the turn wraps to the first token after the last.
/// </summary>
[System.Serializable]
public class pruebaMovimiento : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject[] fichas;
	/// <summary>
	/// This list is public so that pruebaCasillas can read it; it holds one boxed int square per
	/// token, and every square starts at 0.
	/// </summary>
	public UnityScript.Lang.Array casillas = new UnityScript.Lang.Array();
	public int contFicha;
	private int resultado;
	public int startSquare;
	private UnityEngine.GameObject casillaDestino;
	public float speed;
	private bool moviendose;
	public virtual void Start ()
	{
		for (int indice = 0; indice < UnityScript.Lang.Extensions.get_length(fichas); indice++)
		{
			casillas.Add(0);
		}
	}
	public virtual void Update ()
	{
		if (contFicha == UnityScript.Lang.Extensions.get_length(fichas))
		{
			contFicha = 0;
		}
		if (!moviendose && UnityEngine.Input.GetButtonDown("Jump"))
		{
			// The upper bound is exclusive, so the rolls run from 1 to 6.
			resultado = UnityEngine.Random.Range(1, 7);
			int casillaActual = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(casillas[contFicha]);
			casillas[contFicha] = casillaActual + resultado;
			print(casillas[contFicha]);
			moviendose = true;
		}
		if (moviendose)
		{
			if (Boo.Lang.Runtime.RuntimeServices.UnboxInt32(casillas[contFicha]) > 11)
			{
				int casillaPasada = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(casillas[contFicha]);
				// For example, a total of 13 is 2 past 11, so the token goes back to 9.
				int rebote = casillaPasada - 11;
				rebote = 11 - rebote;
				casillas[contFicha] = rebote;
				casillaDestino = UnityEngine.GameObject.Find(casillas[contFicha].ToString());
				fichas[contFicha].transform.position = UnityEngine.Vector3.MoveTowards(fichas[contFicha].transform.position, casillaDestino.transform.position + UnityEngine.Vector3.up / 2, speed * UnityEngine.Time.deltaTime);
			}
			else
			{
				casillaDestino = UnityEngine.GameObject.Find(casillas[contFicha].ToString());
				fichas[contFicha].transform.position = UnityEngine.Vector3.MoveTowards(fichas[contFicha].transform.position, casillaDestino.transform.position + UnityEngine.Vector3.up / 2, speed * UnityEngine.Time.deltaTime);
			}
			// The token only counts as arrived when it sits half a unit above the target square.
			if (fichas[contFicha].transform.position == casillaDestino.transform.position + UnityEngine.Vector3.up / 2)
			{
				contFicha = contFicha + 1;
				moviendose = false;
			}
		}
	}
	public virtual void Main ()
	{
	}
}
