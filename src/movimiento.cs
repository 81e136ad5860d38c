using UnityEngine;
using UnityEngine.UI;
using System.Collections;

/// <summary>
/// Turn movement with bounce back from square 37, spot bookkeeping on the start and target squares,
/// and a highlight when the roll equals casillasVerdes.xFinal.
/// </summary>
[System.Serializable]
public class movimiento : MonoBehaviour {
	public bool estadoUpdate;
	
	private UnityScript.Lang.Array casillas = new UnityScript.Lang.Array();
	private GameObject casillaDestino;
	private int posicionCasilla;
	// The spot each player's token holds on its square.
	private int[] sitioJugador = new int[12];
	public GameObject detectarFichas;
	private posicionarFichas scriptPosicionarFichas;
	private indicarJugador scriptIndicarJugador;
	private GuiJuego scriptBotonDado;
	private dado scriptDado;
	private posicionesCasilla scriptPosicionesCasilla;
	private posicionesCasilla scriptPosicionesCasillaOrigen;
	private GameObject casillaOrigen;
	private int casillaInicial;
	private bool saltarLineaCasilla;
	
	public GameObject[] liberarCasillas;
	private mostrarPruebas scriptMostrarPruebas;
	public int casillaDestinada;
	private casillasVerdes sCasillasVerdes;
	public GameObject textoBebe;
	public GameObject rawVerde;
	public GameObject canvasVerde;
	public GameObject rawVerdeGrande;
	private Vector2 tamanoDadoVerde;


	public void Start()
	{
		// Keeps the design size so the pulse below returns the large image to it after each grow
		// step.
		tamanoDadoVerde = rawVerdeGrande.GetComponent<RectTransform>().sizeDelta;
		// desde donde coge el dado
		scriptBotonDado = detectarFichas.gameObject.GetComponent("GuiJuego") as GuiJuego;
		//Para coger el valor de mover
		scriptPosicionarFichas = detectarFichas.GetComponent("posicionarFichas") as posicionarFichas;
		scriptIndicarJugador = detectarFichas.gameObject.GetComponent("indicarJugador") as indicarJugador;
		scriptDado = gameObject.GetComponent("dado") as dado;

		scriptMostrarPruebas = detectarFichas.gameObject.GetComponent("mostrarPruebas") as mostrarPruebas;

		sCasillasVerdes = detectarFichas.gameObject.GetComponent("casillasVerdes") as casillasVerdes;
		//poner todas las casillas en la casilla inicial
		for(int a= 0; a<VarPublicas.num; a++)
			//todos los jugadores en la casilla inicial
			casillas.Add(0);
	}
	
	/// <summary>
	/// Runs as a coroutine, so estadoUpdate stays false until the highlight has played; callers
	/// have to start it with StartCoroutine.
	/// </summary>
	public IEnumerator CalcularCasilla()
	{
		//id Sacar la casilla a la que tiene que entrar
		casillaInicial = (int)casillas[scriptIndicarJugador.cont];
		print("Casilla inicial es: "+casillaInicial);
		// A roll equal to xFinal shows the large copy of the small image and pulses it four times
		// between its size and 100 units larger, 0.3 s per step, about 2.4 s in all.
		if(scriptDado.resultado==sCasillasVerdes.xFinal)
		{
			rawVerdeGrande.GetComponent<RawImage>().texture = rawVerde.GetComponent<RawImage>().texture;
			canvasVerde.SetActive(true);
			rawVerdeGrande.SetActive(true);
			rawVerde.SetActive(false);
			textoBebe.SetActive(true);
			rawVerdeGrande.GetComponent<RectTransform>().sizeDelta = new Vector2(tamanoDadoVerde.x,tamanoDadoVerde.y);
			yield return new WaitForSeconds(0.3f);
			rawVerdeGrande.GetComponent<RectTransform>().sizeDelta = new Vector2(tamanoDadoVerde.x+100,tamanoDadoVerde.y+100);
			yield return new WaitForSeconds(0.3f);
			rawVerdeGrande.GetComponent<RectTransform>().sizeDelta = new Vector2(tamanoDadoVerde.x,tamanoDadoVerde.y);
			yield return new WaitForSeconds(0.3f);
			rawVerdeGrande.GetComponent<RectTransform>().sizeDelta = new Vector2(tamanoDadoVerde.x+100,tamanoDadoVerde.y+100);
			yield return new WaitForSeconds(0.3f);
			rawVerdeGrande.GetComponent<RectTransform>().sizeDelta = new Vector2(tamanoDadoVerde.x,tamanoDadoVerde.y);
			yield return new WaitForSeconds(0.3f);
			rawVerdeGrande.GetComponent<RectTransform>().sizeDelta = new Vector2(tamanoDadoVerde.x+100,tamanoDadoVerde.y+100);
			yield return new WaitForSeconds(0.3f);
			rawVerdeGrande.GetComponent<RectTransform>().sizeDelta = new Vector2(tamanoDadoVerde.x,tamanoDadoVerde.y);
			yield return new WaitForSeconds(0.3f);
			rawVerdeGrande.GetComponent<RectTransform>().sizeDelta = new Vector2(tamanoDadoVerde.x+100,tamanoDadoVerde.y+100);
			yield return new WaitForSeconds(0.3f);
			textoBebe.SetActive(false);
			rawVerdeGrande.SetActive(false);
			rawVerde.SetActive(true);
			canvasVerde.SetActive(false);
		}
		// Square 0 has no object, so only a real start square gets a spot script to update when
		// the move ends.
		if(casillaInicial>0)
		{
			casillaOrigen = GameObject.Find(casillaInicial.ToString());
			scriptPosicionesCasillaOrigen = casillaOrigen.gameObject.GetComponent("posicionesCasilla") as posicionesCasilla;
		}
		int resultadoFinal = (int)casillas[scriptIndicarJugador.cont];
		//Le sumamos las dos cosas para sacar la casilla a la que tiene que ir
		casillas[scriptIndicarJugador.cont] = resultadoFinal + scriptDado.resultado;

		casillaDestinada = (int)casillas[scriptIndicarJugador.cont];
		//Vemos en la que esta
		print("Casilla "+casillaDestinada);
			saltarLineaCasilla=false;
		// Mueve la ficha
		estadoUpdate =true;
	}
	//Mover el objeto
	public void Update ()
	{
		//if para el movimiento cuando llegue a la casilla
		if(estadoUpdate == true){
			//id para mover el jugador que quieras
			int i = scriptIndicarJugador.cont;
			var fichas = scriptPosicionarFichas.fichas[i];
			var ficha = fichas as GameObject;
			// The raw sum, before any bounce, decides whether the piece walks to square 37 and
			// then back.
			int casillaLiberar = (int)casillas[scriptIndicarJugador.cont];
			liberarCasillas[scriptIndicarJugador.cont] = GameObject.Find(casillas[i].ToString());
			//if por si se sobrepasan las casillas que no se vuelvan a 40
			if(casillaLiberar>37)
			{
				casillaDestino=GameObject.Find("37");
				// From 32 or 33 the piece first lines up on x with square 37 and then moves in z,
				// keeping to the board path.
				if(casillaInicial==32|| casillaInicial==33)
				{
					var coordenaX2 = casillaDestino.transform.position.x;
					var movimiento3 = new Vector3(coordenaX2, ficha.transform.position.y, ficha.transform.position.z);
					ficha.transform.position = Vector3.MoveTowards(ficha.transform.position, movimiento3, (10*Time.deltaTime));
					if(ficha.transform.position == movimiento3)
					{
						var coordenaZ3 = casillaDestino.transform.position.z;
						var movimiento4 = new Vector3(coordenaX2, ficha.transform.position.y, coordenaZ3);
						ficha.transform.position = Vector3.MoveTowards(ficha.transform.position, movimiento4, (10*Time.deltaTime));
						if(ficha.transform.position == movimiento3)
						{
							// Bounce: the overshoot is counted back from 37, so a sum of 40
							// becomes 37 - 3 = 34.
							int resultado = (int)casillas[scriptIndicarJugador.cont]-37;
							int resultadofinal = 37-resultado;
							casillas[scriptIndicarJugador.cont] = resultadofinal;
							// Buscar la casilla especifica
							GameObject casilla38;
							// Runs every frame until arrival; after the first pass the stored
							// square is the bounced one and is not above 37, so later frames take
							// the normal branch.
							casilla38=GameObject.Find(casillas[scriptIndicarJugador.cont].ToString());
							ficha.transform.position = Vector3.MoveTowards(ficha.transform.position, (casilla38.transform.position+Vector3.up/2), (10*Time.deltaTime));
							if(ficha.transform.position == (casilla38.transform.position+Vector3.up/2))
							{
								// casillaDestinada is set to the value read at the start of this
								// frame, which on a bounce is the sum before it.
								casillaDestinada=casillaLiberar;
								scriptPosicionesCasilla.estadoPosiciones[posicionCasilla]	 = false;
								if(casillaInicial>0)
								{
									// Frees the spot this token held on the start square.
									scriptPosicionesCasillaOrigen.estadoPosiciones[sitioJugador[scriptIndicarJugador.cont]]= true;
								}
								sitioJugador[scriptIndicarJugador.cont] = posicionCasilla;
								// The challenge check runs only once the piece has stopped, after
								// the spot state is updated.
								scriptMostrarPruebas.Prueba();
								posicionCasilla = 0;
								estadoUpdate = false;
								
							}
						}
					}
				}
				else
				{
					// From any other start square the piece moves straight to square 37, half a
					// unit above it, before the bounce is stored.
					ficha.transform.position = Vector3.MoveTowards(ficha.transform.position, (casillaDestino.transform.position+Vector3.up/2), (10*Time.deltaTime));
					if(ficha.transform.position == (casillaDestino.transform.position+Vector3.up/2))
					{
						int resultadoX = (int)casillas[scriptIndicarJugador.cont]-37;
						int resultadofinalX = 37-resultadoX;
						casillas[scriptIndicarJugador.cont] = resultadofinalX;
						// Buscar la casilla especifica
						GameObject casilla38X;
						casilla38X=GameObject.Find(casillas[scriptIndicarJugador.cont].ToString());
						print(casilla38X.name+" es el nombre");
					}
				}
			}
			//else para mover las casillas que no se sobrepassan
			else if(casillaLiberar<=37)
			{
				casillaDestino=GameObject.Find(casillas[i].ToString());
				scriptPosicionesCasilla = casillaDestino.gameObject.GetComponent("posicionesCasilla") as posicionesCasilla;
				// Same first-free-spot search as the target spot; throws when all twelve spots are
				// taken.
				while(!scriptPosicionesCasilla.estadoPosiciones[posicionCasilla])
					posicionCasilla++;
				GameObject posicionObjeto = scriptPosicionesCasilla.listaPosiciones[posicionCasilla];
				//para mover las casillas de la izquierda y de arriba
				if(casillaInicial<7||casillaInicial>=14&&casillaInicial<21||casillaInicial>=26&&casillaInicial<31||casillaInicial>34&&casillaInicial<=37){
					if(casillaInicial==29&&(int)casillas[scriptIndicarJugador.cont]==35||casillaInicial==30&&(int)casillas[scriptIndicarJugador.cont]==35||casillaInicial==30&&(int)casillas[scriptIndicarJugador.cont]==36){
						if(saltarLineaCasilla==false){
							ficha.transform.position = Vector3.MoveTowards(ficha.transform.position, new Vector3(ficha.transform.position.x, ficha.transform.position.y, -5.5f), (10*Time.deltaTime));
							if(ficha.transform.position == new Vector3(ficha.transform.position.x, ficha.transform.position.y, -5.5f)){
								var coordenaX = posicionObjeto.transform.position.x;
								var movimiento = new Vector3(coordenaX, ficha.transform.position.y, ficha.transform.position.z);
								ficha.transform.position = Vector3.MoveTowards(ficha.transform.position, movimiento, (10*Time.deltaTime));
								if(ficha.transform.position == movimiento)
									saltarLineaCasilla=true;
							}
						}
						if(saltarLineaCasilla==true){
						
							var coordenaZ = posicionObjeto.transform.position.z;
							var movimiento2 = new Vector3(posicionObjeto.transform.position.x, ficha.transform.position.y, coordenaZ);
							ficha.transform.position = Vector3.MoveTowards(ficha.transform.position, movimiento2, (10*Time.deltaTime));
							if(ficha.transform.position == movimiento2)
							{
								// Published before Prueba runs so mostrarPruebas can read the
								// square that was landed on.
								casillaDestinada=casillaLiberar;
								//vuelve a habilitar el dado y indica que le toca a la otra persona
								scriptPosicionesCasilla.estadoPosiciones[posicionCasilla]	 = false;
								if(casillaInicial>0)
								{
									scriptPosicionesCasillaOrigen.estadoPosiciones[sitioJugador[scriptIndicarJugador.cont]]= true;
								}
								sitioJugador[scriptIndicarJugador.cont] = posicionCasilla;
								scriptMostrarPruebas.Prueba();
								posicionCasilla = 0;
								estadoUpdate = false;
							}
						}
					}
					else{
						var coordenaZ2 = posicionObjeto.transform.position.z;
						var movimiento3 = new Vector3(ficha.transform.position.x, ficha.transform.position.y, coordenaZ2);
						//estamos quietos en una casilla i cambiamos para la z en la casilla siguiente
						//cuando la z esta bien cambiamos la x para poder mover la casilla (parece que te mueves en diagonal)
						ficha.transform.position = Vector3.MoveTowards(ficha.transform.position, movimiento3, (10*Time.deltaTime));
						if(ficha.transform.position == movimiento3){
							var coordenaX2 = posicionObjeto.transform.position.x;
							var movimiento4 = new Vector3( coordenaX2, ficha.transform.position.y, coordenaZ2);
							ficha.transform.position = Vector3.MoveTowards(ficha.transform.position, movimiento4, (10*Time.deltaTime));
							//cuando llega mover una posicion mas
							if(ficha.transform.position == movimiento4)
							{
								casillaDestinada=casillaLiberar;
								//vuelve a habilitar el dado y indica que le toca a la otra persona
								scriptPosicionesCasilla.estadoPosiciones[posicionCasilla] = false;
								if(casillaInicial>0)
								{
									scriptPosicionesCasillaOrigen.estadoPosiciones[sitioJugador[scriptIndicarJugador.cont]]= true;
								}
								sitioJugador[scriptIndicarJugador.cont] = posicionCasilla;
								scriptMostrarPruebas.Prueba();
								posicionCasilla = 0;
								estadoUpdate = false;
							}
						}
					}
				}
				//para mover las casillas de la derecha y de abajo
				//Para mover las casillas de la derecha y de abajo
				else{
					var coordenaX3 = posicionObjeto.transform.position.x;
					var movimiento5 = new Vector3(coordenaX3, ficha.transform.position.y, ficha.transform.position.z);
						//estamos quietos en una casilla i cambiamos para la x en la casilla siguiente
						//cuando la x esta bien cambiamos la z para poder mover la casilla (parece que te mueves en diagonal)
					ficha.transform.position = Vector3.MoveTowards(ficha.transform.position, movimiento5, (10*Time.deltaTime));
					if(ficha.transform.position == movimiento5){
						var coordenaZ3 = posicionObjeto.transform.position.z;
						var movimiento6 = new Vector3(coordenaX3, ficha.transform.position.y, coordenaZ3);
						//Por ejemplo pueda estar en la casilla 20 y tenga que moverme a la izquierda cuando ya este en posicion en la x, empezare a moverme en la Z
						ficha.transform.position = Vector3.MoveTowards(ficha.transform.position, movimiento6, (10*Time.deltaTime));
						//cuando llega mover una posicion mas
						if(ficha.transform.position == movimiento6)
						{
							casillaDestinada=casillaLiberar;
							//vuelve a habilitar el dado y indica que le toca a la otra persona
							scriptPosicionesCasilla.estadoPosiciones[posicionCasilla]	 = false;
							if(casillaInicial>0)
							{
								scriptPosicionesCasillaOrigen.estadoPosiciones[sitioJugador[scriptIndicarJugador.cont]]= true;
							}
							sitioJugador[scriptIndicarJugador.cont] = posicionCasilla;
							scriptMostrarPruebas.Prueba();
							posicionCasilla = 0;
							estadoUpdate = false;
						}
					}
				}
			}
		}
	}
}
