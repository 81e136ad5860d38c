/// <summary>
/// Runs the game screen's buttons: it cycles which of three cameras draws on top, hides the player
/// panels and starts a die roll, shows and hides a pause panel, and returns to scene 0 after
/// resetting shared avatar data. Start must run first, because it caches the components that
/// Update, Camara and Dado call. The verGUI flag is shared between them: Dado and Pausa clear it,
/// Volver sets it, and Update shows the player panel again only while it is set and the camera's
/// rotation component reports it is not rotating.
/// </summary>
[System.Serializable]
public class GuiJuego2 : UnityEngine.MonoBehaviour
{
	public UnityEngine.GUIStyle guiVista;
	public UnityEngine.Camera camPov;
	public UnityEngine.Camera camAll;
	public UnityEngine.Camera camPicada;
	public UnityEngine.GUIStyle guiDado;
	public bool verGUI = true;
	public UnityEngine.GUIStyle guiPausa;
	public UnityEngine.GameObject canvasPausa;
	public UnityEngine.GameObject canvasJugador;
	public UnityEngine.GameObject canvasVerdes;
	public UnityEngine.GameObject camaraPov;
	private Rotar scriptRotar;
	public UnityEngine.GameObject detector;
	private dado2 scriptDado;
	public bool rotando = true;
	public UnityEngine.GameObject senal;
	private posicionarFichas scriptPosicionarFichas;
	public UnityEngine.Canvas canvasFondo;
	public virtual void Start ()
	{
		// These lookups go by type name; Update, Dado and Camara depend on all three references
		// being found.
		scriptDado = (detector.gameObject.GetComponent("dado2") as dado2);
		scriptRotar = (camaraPov.gameObject.GetComponent("Rotar") as Rotar);
		scriptPosicionarFichas = (gameObject.GetComponent("posicionarFichas") as posicionarFichas);
	}
	public virtual void Update ()
	{
		// This only shows the panel; hiding it is left to Dado and Pausa.
		if (!scriptRotar.rotando && verGUI)
		{
			canvasJugador.SetActive(true);
		}
	}
	public virtual void Camara ()
	{
		// The highest depth draws last, so depth 2 is the visible view; it cycles from the
		// point-of-view camera to the overhead camera, then to the all-board camera, then back,
		// and the background canvas follows it.
		if (camPov.depth == 2)
		{
			senal.SetActive(false);
			// The heads are levelled to a pitch of 0 for the overhead view, and the next branch
			// tilts them back to 50.
			for (int i = 0; i < VarPublicas.num; i++)
			{
				// fichasCabeza holds untyped elements, so each one is cast to GameObject before
				// use; it must hold at least VarPublicas.num entries.
				UnityEngine.GameObject ficha = (UnityEngine.GameObject)scriptPosicionarFichas.fichasCabeza[i];
				UnityEngine.Vector3 angulos = ficha.transform.eulerAngles;
				angulos.x = 0;
				ficha.transform.eulerAngles = angulos;
			}
			camPicada.depth = 2;
			canvasFondo.worldCamera = camPicada;
			camAll.depth = 1;
			camPov.depth = 0;
		}
		else
		{
			if (camPicada.depth == 2)
			{
				senal.SetActive(true);
				for (int i = 0; i < VarPublicas.num; i++)
				{
					UnityEngine.GameObject ficha = (UnityEngine.GameObject)scriptPosicionarFichas.fichasCabeza[i];
					UnityEngine.Vector3 angulos = ficha.transform.eulerAngles;
					angulos.x = 50;
					ficha.transform.eulerAngles = angulos;
				}
				camPicada.depth = 0;
				camAll.depth = 2;
				canvasFondo.worldCamera = camAll;
				camPov.depth = 1;
			}
			else
			{
				// This is reached when the all-board camera is on top, or when neither of the
				// other two cameras has depth 2.
				camPicada.depth = 1;
				camAll.depth = 0;
				camPov.depth = 2;
				canvasFondo.worldCamera = camPov;
			}
		}
	}
	public virtual void Dado ()
	{
		verGUI = false;
		canvasJugador.SetActive(false);
		canvasVerdes.SetActive(false);
		// TirarDado runs as a coroutine on this behaviour, so it stops if this object is destroyed
		// or deactivated.
		StartCoroutine_Auto(scriptDado.TirarDado());
	}
	public virtual void Pausa ()
	{
		canvasPausa.SetActive(true);
		canvasJugador.SetActive(false);
		canvasVerdes.SetActive(false);
		verGUI = false;
	}
	public virtual void Volver ()
	{
		canvasPausa.SetActive(false);
		// The player panel comes back through Update on a later frame, once the camera is not
		// rotating.
		verGUI = true;
	}
	public virtual void Sonido ()
	{
	}
	public virtual void Salir ()
	{
		// Each of the first VarPublicas.num avatar slots gets a new 5x5 texture and a new webcam
		// texture.
		for (int i = 0; i < VarPublicas.num; i++)
		{
			VarPublicas.listaAvatares[i] = new UnityEngine.Texture2D(5, 5);
			VarPublicas.listaAvataresCam[i] = new UnityEngine.WebCamTexture();
			// This sits inside the loop, so when VarPublicas.num is 0 the flag keeps its old
			// value.
			VarPublicas.tableroGrande = false;
		}
		// Loads the scene at build index 0, which discards this scene's objects.
		UnityEngine.Application.LoadLevel(0);
	}
	public virtual void Main ()
	{
	}
}
