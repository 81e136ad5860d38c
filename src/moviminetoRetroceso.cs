using UnityEngine;

/// <summary>
/// Tracks each player's square and walks the current player's piece there frame by frame, one axis
/// at a time, then frees the used spot and passes the turn.
/// </summary>
[System.Serializable]
public class moviminetoRetroceso : MonoBehaviour {
	public bool estadoUpdate;
	
	/// <summary>
	/// One entry per player, indexed by indicarJugador.cont, holding that player's square number; 0
	/// is the start square.
	/// </summary>
	private UnityScript.Lang.Array casillas = new UnityScript.Lang.Array();
	private GameObject casillaDestino;
	private int posicionCasilla;
	public GameObject detectarFichas;
	private posicionarFichas scriptPosicionarFichas;
	private indicarJugador scriptIndicarJugador;
	private GuiJuego scriptBotonDado;
	private dado scriptDado;
	
	private int casillaInicial;
	private bool saltarLineaCasilla;
	public void Start()
	{
		// desde donde coge el dado
		scriptBotonDado = detectarFichas.gameObject.GetComponent("GuiJuego") as GuiJuego;
		//Para coger el valor de mover
		scriptPosicionarFichas = detectarFichas.GetComponent("posicionarFichas") as posicionarFichas;
		scriptIndicarJugador = detectarFichas.gameObject.GetComponent("indicarJugador") as indicarJugador;
		scriptDado = gameObject.GetComponent("dado") as dado;
		//poner todas las casillas en la casilla inicial
		for(int a= 0; a<VarPublicas.num; a++)
			//todos los jugadores en la casilla inicial
			casillas.Add(0);

	}
	
	/// <summary>
	/// Adds the die result to the current player's square, bouncing back from 37, then arms Update to
	/// move the piece.
	/// </summary>
	public void CalcularCasilla()
	{
		//id Sacar la casilla a la que tiene que entrar
		casillaInicial = (int)casillas[scriptIndicarJugador.cont];
		// En que casilla estaba y cuanto le hemos sumado en el dado
		int resultado = (int)casillas[scriptIndicarJugador.cont];
		//Le sumamos las dos cosas para sacar la casilla a la que tiene que ir
		casillas[scriptIndicarJugador.cont] = resultado + scriptDado.resultado;
		// Past the last square the overshoot is counted back from 37: 40 becomes 34.
		if((int)casillas[scriptIndicarJugador.cont]>37)
			casillas[scriptIndicarJugador.cont] = 37-((int)casillas[scriptIndicarJugador.cont]-37);
		//Vemos en la que esta
		print("Casilla "+casillas[scriptIndicarJugador.cont]);
			saltarLineaCasilla=false;
		// Mueve la ficha
		estadoUpdate =true;
	}
	public void CalcularPosicionLibre()
	{
		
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
		
			// Squares are found by GameObject name, so each square object must be named with its
			// bare number.
			casillaDestino=GameObject.Find(casillas[i].ToString());
			posicionesCasilla sPosicionesCasilla = casillaDestino.gameObject.GetComponent("posicionesCasilla") as posicionesCasilla;
			// Takes the first free spot on the target square; if all twelve are taken this runs
			// past the array and throws.
			while(!sPosicionesCasilla.estadoPosiciones[posicionCasilla])
				posicionCasilla++;
			GameObject posicionObjeto = sPosicionesCasilla.listaPosiciones[posicionCasilla];
			
			//para mover las casillas de la izquierda y de arriba
			if(casillaInicial<7||casillaInicial>=14&&casillaInicial<21||casillaInicial>=26&&casillaInicial<31||casillaInicial>34&&casillaInicial<=37){
				// Rolls from 29 to 35 or 36, or from 30 to 35, cross a row and first lift the
				// piece to z = -5.5 before moving sideways.
				if(casillaInicial==29&&(int)casillas[scriptIndicarJugador.cont]==35||casillaInicial==30&&(int)casillas[scriptIndicarJugador.cont]==35||casillaInicial==30&&(int)casillas[scriptIndicarJugador.cont]==36){
					if(saltarLineaCasilla==false){
						// MoveTowards stops exactly on its target, so the equality checks below do
						// become true once the piece arrives.
						ficha.transform.position = Vector3.MoveTowards(ficha.transform.position, new Vector3(ficha.transform.position.x, ficha.transform.position.y, -5.5f), (5*Time.deltaTime));
						if(ficha.transform.position == new Vector3(ficha.transform.position.x, ficha.transform.position.y, -5.5f)){
							var coordenaX = posicionObjeto.transform.position.x;
							var movimiento = new Vector3(coordenaX, ficha.transform.position.y, ficha.transform.position.z);
							ficha.transform.position = Vector3.MoveTowards(ficha.transform.position, movimiento, (20*Time.deltaTime));
							if(ficha.transform.position == movimiento)
								saltarLineaCasilla=true;
						}
					}
					if(saltarLineaCasilla==true){
						
						var coordenaZ = posicionObjeto.transform.position.z;
						var movimiento2 = new Vector3(posicionObjeto.transform.position.x, ficha.transform.position.y, coordenaZ);
						ficha.transform.position = Vector3.MoveTowards(ficha.transform.position, movimiento2, (20*Time.deltaTime));
						if(ficha.transform.position == movimiento2)
						{
							//vuelve a habilitar el dado y indica que le toca a la otra persona
							sPosicionesCasilla.estadoPosiciones[posicionCasilla]	 = false;
							posicionCasilla = 0;
							scriptBotonDado.verGUI= true;
							// Passing the turn only increments cont, so wrapping past the last
							// player must happen in indicarJugador.
							scriptIndicarJugador.cont++;
							estadoUpdate = false;
						}
					}
				}
				else{
					var coordenaZ2 = posicionObjeto.transform.position.z;
					var movimiento3 = new Vector3(ficha.transform.position.x, ficha.transform.position.y, coordenaZ2);
					//estamos quietos en una casilla i cambiamos para la z en la casilla siguiente
					//cuando la z esta bien cambiamos la x para poder mover la casilla (parece que te mueves en diagonal)
					ficha.transform.position = Vector3.MoveTowards(ficha.transform.position, movimiento3, (20*Time.deltaTime));
					if(ficha.transform.position == movimiento3){
						var coordenaX2 = posicionObjeto.transform.position.x;
						var movimiento4 = new Vector3( coordenaX2, ficha.transform.position.y, coordenaZ2);
						ficha.transform.position = Vector3.MoveTowards(ficha.transform.position, movimiento4, (20*Time.deltaTime));
						//cuando llega mover una posicion mas
						if(ficha.transform.position == movimiento4)
						{
							//vuelve a habilitar el dado y indica que le toca a la otra persona
							sPosicionesCasilla.estadoPosiciones[posicionCasilla]	 = false;
							posicionCasilla = 0;
							scriptBotonDado.verGUI= true;
							scriptIndicarJugador.cont++;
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
				ficha.transform.position = Vector3.MoveTowards(ficha.transform.position, movimiento5, (20*Time.deltaTime));
				if(ficha.transform.position == movimiento5){
					var coordenaZ3 = posicionObjeto.transform.position.z;
					var movimiento6 = new Vector3(coordenaX3, ficha.transform.position.y, coordenaZ3);
					//Por ejemplo pueda estar en la casilla 20 y tenga que moverme a la izquierda cuando ya este en posicion en la x, empezare a moverme en la Z
					ficha.transform.position = Vector3.MoveTowards(ficha.transform.position, movimiento6,  (20*Time.deltaTime));
					//cuando llega mover una posicion mas
					if(ficha.transform.position == movimiento6)
					{
						//vuelve a habilitar el dado y indica que le toca a la otra persona
						sPosicionesCasilla.estadoPosiciones[posicionCasilla]	 = false;
						posicionCasilla = 0;
						scriptBotonDado.verGUI= true;
						scriptIndicarJugador.cont++;
						estadoUpdate = false;
					}
				}
			}
		}
	}
}
