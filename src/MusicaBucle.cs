/// <summary>
/// Keeps a single music object across scene loads, using VarPublicas.musicaON to tell the first
/// Start from later ones. While mostrarCompania is false, each frame moves playback from
/// musicaBelbeRex to that music.
/// </summary>
[System.Serializable]
public class MusicaBucle : UnityEngine.MonoBehaviour
{
	public UnityEngine.GameObject musica;
	public UnityEngine.GameObject musicaBelbeRex;
	public virtual void Start ()
	{
		if (!VarPublicas.musicaON)
		{
			// With DontDestroyOnLoad, this object survives when a new scene replaces the current
			// one.
			UnityEngine.Object.DontDestroyOnLoad(musica);
			VarPublicas.musicaON = true;
		}
		else
		{
			((UnityEngine.AudioSource)(musicaBelbeRex.GetComponent(typeof(UnityEngine.AudioSource)))).clip = null;
			UnityEngine.Object.Destroy(musica);
		}
	}
	public virtual void Update ()
	{
		if (!VarPublicas.mostrarCompania)
		{
			musicaBelbeRex.SetActive(false);
			((UnityEngine.AudioSource)(musica.GetComponent(typeof(UnityEngine.AudioSource)))).enabled = true;
			((audioJuego)(musica.GetComponent(typeof(audioJuego)))).fueraIntro = true;
		}
	}
	public virtual void Main ()
	{
	}
}
