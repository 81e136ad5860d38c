/*
 * Plays the challenge sequence after a piece lands on a square. Prueba either declares a winner on
 * square 37 or builds a two-sided card and a dedicated camera. Update then runs the steps in
 * order: the card slides toward the origin, Esperar enables the camera orbit after half a second,
 * the card text is filled in partway through the turn, and efectoMostrar and then estadoEliminar
 * are raised. When GUIPruebas sets aceptarPrueba, the card and camera are destroyed by name, the
 * turn passes once to the next player, and the flags are cleared. When aceptarDesafio is set, the
 * text shows the penalty count instead.
 */
using UnityEngine;
using System.Collections;

public class mostrarPruebas : MonoBehaviour {
	
	///////SCRIPT/////////////			
	private generarPruebas scriptGenerarPruebas;
	private indicarJugador scriptIndicarJugador;
	private GuiJuego scriptBotonDado;
	private GUIPruebas scriptGUIPruebas;
	private posicionarFichas scriptPosicionarFichas;
	private casillasVerdes sCasillasVerdes;
	public	GameObject objetoDado;
	private movimiento scriptMovimiento;


	public	Mesh	malla;
	public	Texture[]	texturaDorso;
	public	TextMesh	textura3d;
	public	GameObject	camara;
		
	private	GameObject carta;	
	
	public	bool		efectoMostrar;
	private	bool		efectoGirar;
	public	bool		retoActivo;
	private	bool		avanzaJugador;
	private bool		estadoEfecto;
	public	bool		estadoEliminar;
	/// <summary>
	/// Incremented on each teardown but not read in the shown code.
	/// </summary>
	int temporal=6;
	
	public	GameObject	objetoTexto;
	public	int			casillaDeLaPrueba;
	
	public	string		textoCastigo;
	public	int			castigo;

	private bool ganador;
	public GameObject camaraGanador;
	public GameObject nombreGanador;
	public GameObject canvasJugador;
	public GameObject canvasVerde; 
	private Shader shader1;

	
	// Use this for initialization	
	public virtual void Start () 
	{
		shader1 = Shader.Find("UI/Default");
		scriptPosicionarFichas = this.gameObject.GetComponent("posicionarFichas") as posicionarFichas;
		scriptGenerarPruebas = this.gameObject.GetComponent("generarPruebas") as generarPruebas;
		scriptIndicarJugador = this.gameObject.GetComponent("indicarJugador") as indicarJugador;
		scriptBotonDado = this.gameObject.GetComponent("GuiJuego") as GuiJuego;
		scriptMovimiento = objetoDado.gameObject.GetComponent("movimiento") as movimiento;
		scriptGUIPruebas = this.gameObject.GetComponent("GUIPruebas") as GUIPruebas;
		sCasillasVerdes = this.gameObject.GetComponent ("casillasVerdes") as casillasVerdes;
		// Parks the winner camera at z=100; once a winner exists, Update slides it to z=500.
		camaraGanador.transform.position = new Vector3(500,800,100);
		ganador=false;
	}	
	
	////////////////NUEVA PRUEBA/////////////////
	public virtual void  Prueba () 
	{
		if(scriptMovimiento.casillaDestinada==37)
		{
			print("HAS GANADO, jugador! " + VarPublicas.listaNombres[scriptIndicarJugador.cont]);
			camaraGanador.camera.depth=5;
			ganador=true;
		}else{

			// A value of -1 means this square lights no green logo; otherwise the value picks the
			// logo and is stored in xFinal.
			if (sCasillasVerdes.activarVerdesAlCaer[scriptMovimiento.casillaDestinada]!=-1)
			{
				int x = sCasillasVerdes.activarVerdesAlCaer[scriptMovimiento.casillaDestinada];
				sCasillasVerdes.GUIVerde.texture = sCasillasVerdes.logoVerdeActivado[x];
				sCasillasVerdes.xFinal = x;
			}

			CrearCarta();
			CrearCamara();
		}

	}
	
	public virtual IEnumerator  TiempoPrueba () 
	{
		yield return new WaitForSeconds(0.5f);
		estadoEliminar=true;
	}
	
	// Update is called once per frame
	public virtual void Update () 
	{
		if(ganador)
		{
			// The winner's name is taken from the current turn index cont.
			nombreGanador.GetComponent<UnityEngine.UI.Text>().text = (string)VarPublicas.listaNombres[scriptIndicarJugador.cont];
			camaraGanador.transform.position = Vector3.MoveTowards(camaraGanador.transform.position,new Vector3(500,800,500),2000*Time.deltaTime);
			// MoveTowards returns the target exactly once it is within one step, so this exact
			// comparison does become true.
			if(camaraGanador.transform.position==new Vector3(500,800,500))
				StartCoroutine(Esperar());
		}
		if(estadoEfecto)
		{
			// The card is found by the name CrearCarta gives it, so renaming it there breaks the
			// animation.
			carta = GameObject.Find("cartaReto");
			carta.transform.position = Vector3.MoveTowards(carta.transform.position,new Vector3(0,50,0),300*Time.deltaTime);
			if(carta.transform.position==new Vector3(0,50,0))
			{
				// This may start on several frames before Esperar's delay clears estadoEfecto;
				// each run sets the same flags.
				StartCoroutine(Esperar());
			}
		}
		if (efectoGirar)
		{
			// The camera starts at z=-5 and orbits the card at 200 degrees per second, so half a
			// turn brings it to the front at about z=5.
			camara.transform.RotateAround(carta.transform.position,Vector3.up,200*Time.deltaTime);

			// The text is filled in once the camera passes halfway, so it appears without being
			// seen on the back face.
			if(camara.transform.position.z>=0)
				textura3d.text = (string)scriptGenerarPruebas.todosTextosJuntos[scriptMovimiento.casillaDestinada-1];

			if(camara.transform.position.z>4.99f)
			{
				// Snaps the camera to the exact end of the orbit, because the last step can
				// overshoot z=5.
				camara.transform.position = new Vector3(0,50,5);
				camara.transform.LookAt(carta.transform);
				StartCoroutine(TiempoPrueba());
				efectoMostrar=true;
				efectoGirar=false;
			}
		}
		if(scriptGUIPruebas.aceptarPrueba)
		{
			GameObject cartaReto = GameObject.Find("cartaReto");
			GameObject camaraReto = GameObject.Find("camaraReto");
			temporal++;
			textura3d.text = string.Empty;
			Destroy(cartaReto);
			Destroy(camaraReto);

		// CrearCarta resets avanzaJugador, so the turn advances only once per card even if
		// aceptarPrueba stays set.
		if(!avanzaJugador)
			{
				scriptBotonDado.verGUI=true;
				scriptIndicarJugador.cont=scriptIndicarJugador.cont+1;
				canvasJugador.SetActive(true);
				canvasVerde.SetActive(true);
				((GameObject)scriptPosicionarFichas.fichasCabeza[scriptIndicarJugador.cont-1]).transform.localScale= new Vector3(1.4f, 0.05f, 1.6f);

				// When the turn passes the last player, the first player's token is enlarged. For
				// example, with num=3 and cont going from 2 to 3, token 2 shrinks and token 0
				// grows, while cont itself is not reset here.
				if(scriptIndicarJugador.cont!=VarPublicas.num)
				{
					((GameObject)scriptPosicionarFichas.fichasCabeza[scriptIndicarJugador.cont]).transform.localScale= new Vector3(2f, 0.05f, 2.2f);
				}
				else
				{
					((GameObject)scriptPosicionarFichas.fichasCabeza[0]).transform.localScale= new Vector3(2f, 0.05f, 2.2f);
				}
				avanzaJugador=true;
			}
			
		estadoEliminar=false;
		retoActivo=false;
		scriptGUIPruebas.aceptarPrueba=false;	
		}
		
		//CASTIGOS
		if(scriptGUIPruebas.aceptarDesafio)
		{
			textura3d.fontSize=50;
			int y = 52;
			Vector3 coordenadas = objetoTexto.transform.position;
			coordenadas.y=y;
			objetoTexto.transform.position = coordenadas;
			
			// For example, castigo=2 gives textoCastigo + "2 tragos", and 1 gives the singular
			// "trago".
			if(castigo==1)
				textura3d.text=textoCastigo+castigo+ " trago";
			else
				textura3d.text=textoCastigo+castigo+ " tragos";
		}
	}
	
	public virtual IEnumerator Esperar () 
	{
		if(ganador==true)
		{
			yield return new WaitForSeconds(0.5f);
			// The key is tested once per coroutine after the wait, but Update starts a new
			// coroutine every frame while the camera is in place, so this acts as polling before
			// scene 0 is reloaded.
			if (Input.anyKeyDown)
			{
					camaraGanador.camera.depth=-5;
					Application.LoadLevel(0);
			}
		}
		else
		{
			yield return new WaitForSeconds (0.5f);
			retoActivo=true;
			efectoGirar=true;
			estadoEfecto=false;
			
		}
	}
	
	
	///////////CREANDO LA CARTA////////////////
	public virtual void CrearCarta()
	{
		
		// The card front starts at z=50, 45 units back from the slide target, and shows the
		// square's texture; square numbers are 1-based.
		GameObject cartaReto = new GameObject("cartaReto");
		cartaReto.AddComponent("MeshFilter");
		cartaReto.AddComponent("MeshRenderer");
		
		((MeshFilter)cartaReto.GetComponent(typeof(MeshFilter))).mesh=malla;
		
		cartaReto.renderer.material.shader = shader1;
		cartaReto.renderer.material.color = Color.grey;
		cartaReto.transform.localScale = new Vector3(5,2.5f, 0.05f);
		cartaReto.transform.position = new Vector3( 0,50,50);
		cartaReto.transform.eulerAngles = new Vector3(0,0,90);
		
		cartaReto.renderer.material.mainTexture = (Texture)scriptGenerarPruebas.todasCasillas[scriptMovimiento.casillaDestinada-1];
		
		casillaDeLaPrueba = scriptMovimiento.casillaDestinada;
		
		cambiarMedida();
			
		// The back face sits 0.05 behind the front and is parented to it, so it slides with the
		// card.
		GameObject cartaReto2 = new GameObject("cartaReto2");
		cartaReto2.AddComponent("MeshFilter");
		cartaReto2.AddComponent("MeshRenderer");
		((MeshFilter)cartaReto2.GetComponent(typeof(MeshFilter))).mesh=malla;
		
		cartaReto2.transform.localScale = new Vector3(5,2.5f, 0.05f);
		cartaReto2.transform.position = new Vector3( 0,50,50.05f);
		cartaReto2.transform.eulerAngles = new Vector3(0,0,90);
		
		// The integer Random.Range excludes its maximum, giving 0 to 3, so texturaDorso needs four
		// textures.
		int y = Random.Range(0,4);
		
		cartaReto2.renderer.material.mainTexture = texturaDorso[y];
		cartaReto2.transform.parent = cartaReto.transform;
		
		avanzaJugador= false;
		estadoEfecto = true;
	}	
	
	public virtual void CrearCamara()
	{
		GameObject CamaraReto = new GameObject("camaraReto");
		// Depth 10 with depth-only clearing draws this camera over the others, and its viewport is
		// raised by 0.1.
		CamaraReto.AddComponent("Camera");
		
		((Camera)CamaraReto.GetComponent(typeof(Camera))).clearFlags = CameraClearFlags.Depth;
		((Camera)CamaraReto.GetComponent(typeof(Camera))).depth=10;		
		CamaraReto.transform.position = new Vector3(0,50,-5);
		float y = 0.1f;
		Rect temp = ((Camera)CamaraReto.GetComponent(typeof(Camera))).rect;
		temp.y=y;
		((Camera)CamaraReto.GetComponent(typeof(Camera))).rect =temp;	
		camara = CamaraReto;
	}
	/////////////////////////
	
	//CAMBIA LA MEDIDA SI EL TEXTO ES MUY LARGO
	public virtual void cambiarMedida()
	{
		var x = scriptMovimiento.casillaDestinada-1;
		
		// object.Equals matches only when the stored entry is a boxed int equal to 2. Those long
		// texts get a smaller font of 45 and the text object raised to y=52.45.
		if(object.Equals(scriptGenerarPruebas.medidatextosTodos[x], 2))
		{
			textura3d.fontSize=45;
			float y = 52.45f;
			Vector3 temp = objetoTexto.transform.position;
			temp.y=y;
			objetoTexto.transform.position = temp;
		}
		else
		{
			textura3d.fontSize=50;
			float y = 52;
			Vector3 temp = objetoTexto.transform.position;
			temp.y=y;
			objetoTexto.transform.position = temp;
		}
	}
}
