/// <summary>
/// Moves board tokens one at a time. A Jump press rolls a six-sided die and adds the result to the
/// current token's square. Each frame after that, the token slides toward the object named after
/// that square number, and squares past 11 bounce back from 11. When the token stops half a unit
/// above its square, the turn passes to the next token, and after the last token it wraps to the
/// first.
/// </summary>
[System.Serializable]
public class TokenMover : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject[] fichas;
	/// <summary>
	/// Holds one boxed int per token, the token's square, which Start sets to 0.
	/// </summary>
	private UnityScript.Lang.Array casillas = new UnityScript.Lang.Array();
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
		// The wrap happens here, on the frame after contFicha goes past the last token.
		if (contFicha == UnityScript.Lang.Extensions.get_length(fichas))
		{
			contFicha = 0;
		}
		if (!moviendose && UnityEngine.Input.GetButtonDown("Jump"))
		{
			// With int bounds Random.Range excludes the upper one, so the roll is 1 to 6.
			resultado = UnityEngine.Random.Range(1, 7);
			int casillaActual = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(casillas[contFicha]);
			casillas[contFicha] = casillaActual + resultado;
			print(resultado);
			moviendose = true;
		}
		if (moviendose)
		{
			if (Boo.Lang.Runtime.RuntimeServices.UnboxInt32(casillas[contFicha]) > 11)
			{
				int casillaPasada = Boo.Lang.Runtime.RuntimeServices.UnboxInt32(casillas[contFicha]);
				// For example, a token on 9 that rolls 5 reaches 14, which is 3 past 11, so it
				// lands on 8.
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
