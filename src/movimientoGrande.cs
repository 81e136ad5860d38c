/*
 * Runs a token's move after a die roll. CalcularCasilla, started by dado2, reads the current
 * player's square from casillas, plays a pulsing green-die display when the roll equals
 * casillasVerdes.xFinal, keeps the origin square's spot data, adds the roll and sets estadoUpdate.
 * Update then slides the token each frame: past 53 it bounces back, otherwise it goes to the first
 * available spot on the destination square, along z then x or x then z depending on the starting
 * square. On arrival the new spot is marked taken, the old one freed, mostrarPruebas2.Prueba is
 * called and estadoUpdate is cleared.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

[System.Serializable]
public class movimientoGrande : MonoBehaviour {
	public bool estadoUpdate;
	/// <summary>
	/// Square number of each player, indexed by indicarJugador.cont; squares are GameObjects named
	/// by these numbers.
	/// </summary>
	UnityScript.Lang.Array casillas;
	
	
	
	//----------------------
	GameObject casillaDestino;
	/// <summary>
	/// Index into the destination square's spot lists; kept across frames and reset to 0 after each
	/// arrival.
	/// </summary>
	int posicionCasilla;
	// The spot each player's token holds on its square.
	int[] sitioJugador = new int[12];
	public GameObject detectarFichas;
	posicionarFichas scriptPosicionarFichas;
	indicarJugador scriptIndicarJugador;
	GuiJuego scriptBotonDado;
	dado2 scriptDado;
	posicionesCasilla scriptPosicionesCasilla;
	posicionesCasilla scriptPosicionesCasillaOrigen;
	GameObject casillaOrigen;
	int casillaInicial;
	/// <summary>
	/// Set once the first two legs of the 43-to-49 path are done, so later frames run the last leg.
	/// </summary>
	bool saltarLineaCasilla;
	public GameObject[] liberarCasillas;
	mostrarPruebas2 scriptMostrarPruebas;
	
	public int casillaDestinada;
	casillasVerdes sCasillasVerdes;
	public GameObject textoBebe,rawVerde, canvasVerde;
	Vector2 posDadoVerde, tamanoDadoVerde;
	public GameObject rawVerdeGrande;
	
	public movimientoGrande() {
		casillas = new UnityScript.Lang.Array();
	}
	
	public virtual void Start() {		
		// The large green die's original size, the base for its pulse.
		tamanoDadoVerde = rawVerdeGrande.GetComponent<RectTransform>().sizeDelta;
		sCasillasVerdes=detectarFichas.gameObject.GetComponent("casillasVerdes") as casillasVerdes;
		scriptBotonDado = detectarFichas.gameObject.GetComponent("GuiJuego") as GuiJuego;
		scriptPosicionarFichas = detectarFichas.GetComponent("posicionarFichas") as posicionarFichas;
		scriptIndicarJugador = detectarFichas.gameObject.GetComponent("indicarJugador") as indicarJugador;	
		scriptDado = gameObject.GetComponent("dado2") as dado2;
		scriptMostrarPruebas = detectarFichas.gameObject.GetComponent("mostrarPruebas2") as mostrarPruebas2;
		for(int i = 0; i < VarPublicas.num; i++) {
			casillas.Add(0);
		}
	}
	
	/// <summary>
	/// Sets the state Update relies on: casillaInicial and the origin spot data that the arrival
	/// code frees. Example: a player on 12 rolling 5 gets casillaInicial 12, a casillas entry of 17
	/// and casillaDestinada 17.
	/// </summary>
	public virtual IEnumerator CalcularCasilla() {
		casillaInicial = (int) casillas[scriptIndicarJugador.cont];
		
		
		print("Casilla inicial es: "+casillaInicial);
		
		
		// filtro para las casillas verdes
		if(scriptDado.resultado == sCasillasVerdes.xFinal){			
			rawVerdeGrande.GetComponent<RawImage>().texture = rawVerde.GetComponent<RawImage>().texture; // le asignamos el dado verde grande al dado verde
			 canvasVerde.SetActive(true);			 
			rawVerdeGrande.SetActive(true);
			rawVerde.SetActive(false);
			textoBebe.SetActive(true);			
			rawVerdeGrande.GetComponent<RectTransform>().sizeDelta = new Vector2(tamanoDadoVerde.x,tamanoDadoVerde.y);
			yield return new WaitForSeconds(0.3f);
			rawVerdeGrande.GetComponent<RectTransform>().sizeDelta = new Vector2(tamanoDadoVerde.x + 100, tamanoDadoVerde.y + 100);
			yield return new WaitForSeconds(0.3f);
			rawVerdeGrande.GetComponent<RectTransform>().sizeDelta = new Vector2(tamanoDadoVerde.x,tamanoDadoVerde.y);
			yield return new WaitForSeconds(0.3f);
			rawVerdeGrande.GetComponent<RectTransform>().sizeDelta = new Vector2(tamanoDadoVerde.x + 100, tamanoDadoVerde.y + 100);
			yield return new WaitForSeconds(0.3f);
			rawVerdeGrande.GetComponent<RectTransform>().sizeDelta = new Vector2(tamanoDadoVerde.x,tamanoDadoVerde.y);
			yield return new WaitForSeconds(0.3f);
			rawVerdeGrande.GetComponent<RectTransform>().sizeDelta = new Vector2(tamanoDadoVerde.x + 100, tamanoDadoVerde.y + 100);
			yield return new WaitForSeconds(0.3f);
			rawVerdeGrande.GetComponent<RectTransform>().sizeDelta = new Vector2(tamanoDadoVerde.x,tamanoDadoVerde.y);
			yield return new WaitForSeconds(0.3f);
			rawVerdeGrande.GetComponent<RectTransform>().sizeDelta = new Vector2(tamanoDadoVerde.x + 100, tamanoDadoVerde.y + 100);
			yield return new WaitForSeconds(0.3f);
			textoBebe.SetActive(false);
			rawVerdeGrande.SetActive(false);
			rawVerde.SetActive(true);
			canvasVerde.SetActive(false);
		}				
		
		// Square 0 is not looked up, so a token leaving 0 frees no origin spot.
		if(casillaInicial > 0){
			casillaOrigen = GameObject.Find(casillaInicial.ToString());
			scriptPosicionesCasillaOrigen = casillaOrigen.gameObject.GetComponent("posicionesCasilla") as posicionesCasilla;
		}
		int resultadoFinal = (int)casillas[scriptIndicarJugador.cont];
		casillas[scriptIndicarJugador.cont] = resultadoFinal + scriptDado.resultado;
		
		casillaDestinada = (int) casillas[scriptIndicarJugador.cont];
		
		
		print("Casilla "+casillaDestinada);
		// Cleared so a 43-to-49 move starts with its first leg.
		saltarLineaCasilla=false;
		estadoUpdate = true;
	}

	public virtual void Update() {
		if (estadoUpdate) { 
			
			int c = scriptIndicarJugador.cont;
			GameObject ficha = (GameObject)scriptPosicionarFichas.fichas[c];
			
			int posCasilla = (int) casillas[scriptIndicarJugador.cont];
			
			// Holds, per player, the GameObject of the square stored in casillas, refreshed every
			// frame.
			liberarCasillas[scriptIndicarJugador.cont] = GameObject.Find((casillas[c]).ToString());
			
			// Overshoot bounce: the token goes to square 53, then the excess is counted back.
			// Example: 51 plus 5 gives 56, the token reaches 53, 56 - 53 = 3, and 50 is stored;
			// next frame the other branch moves it to 50, with casillaInicial still 51 choosing
			// the path.
			if(posCasilla > 53 ){
				
				casillaDestino = GameObject.Find("53");//EL FINAL
				
				ficha.transform.position = Vector3.MoveTowards(ficha.transform.position, casillaDestino.transform.position + (Vector3.up/2.0f), 10 * Time.deltaTime);
				if(ficha.transform.position == casillaDestino.transform.position + (Vector3.up/2.0f)){
					int restar = posCasilla - 53; //EL FINAL
					
					restar = 53 - restar; //EL FINAL
					
					casillas[scriptIndicarJugador.cont] = restar;
					
					GameObject casillaRebote = GameObject.Find((casillas[scriptIndicarJugador.cont]).ToString());
					print(casillaRebote.name+" es el nombre");
				}
			}else if(posCasilla <= 53){
				casillaDestino = GameObject.Find((casillas[c]).ToString());
				scriptPosicionesCasilla = casillaDestino.gameObject.GetComponent("posicionesCasilla") as posicionesCasilla;
				// The first true entry from posicionCasilla is the spot to take; the same one is
				// found every frame until arrival resets the index.
				while (!scriptPosicionesCasilla.estadoPosiciones[posicionCasilla]) {
					posicionCasilla++;
				}
				GameObject posicionFicha = scriptPosicionesCasilla.listaPosiciones[posicionCasilla];
				
				// Starting squares below 10, 20–29, 37–43 and 49–53 move along z first, then x;
				// the rest move along x first, then z. Each leg starts once the previous axis
				// matches the spot exactly.
				if(casillaInicial < 10 || (casillaInicial >=20 && casillaInicial <30)||
				   (casillaInicial >=37 && casillaInicial <44)||(casillaInicial > 48 && casillaInicial <= 53)){
					// From 43 to 49 the token first goes to z = -5.5, then to the spot's x, then
					// straight to the spot's x and z.
					if(casillaInicial ==43 && (int)casillas[scriptIndicarJugador.cont]==49){
				
					
						if(!saltarLineaCasilla){
							ficha.transform.position = Vector3.MoveTowards(ficha.transform.position, new Vector3(ficha.transform.position.x, ficha.transform.position.y, -5.5f), 10 * Time.deltaTime);
			
							if(ficha.transform.position == new Vector3(ficha.transform.position.x, ficha.transform.position.y, -5.5f)){
								float EJEX = posicionFicha.transform.position.x;
								float EJEY = ficha.transform.position.y;
								float EJEZ = ficha.transform.position.z;
								// The token's z is already -5.5 here, so this leg changes x only.
								ficha.transform.position = Vector3.MoveTowards(ficha.transform.position, new Vector3(EJEX, EJEY, EJEZ), 10 * Time.deltaTime);
								if(ficha.transform.position == new Vector3(EJEX, EJEY, EJEZ)){
									saltarLineaCasilla=true;
								}
							}
						}
						if(saltarLineaCasilla){
							
							float Ejezz = posicionFicha.transform.position.z;
							ficha.transform.position = Vector3.MoveTowards(ficha.transform.position, new Vector3(posicionFicha.transform.position.x, ficha.transform.position.y, Ejezz), 10 * Time.deltaTime);		
					
					
							if(ficha.transform.position == new Vector3(posicionFicha.transform.position.x, ficha.transform.position.y, Ejezz)){
								
								casillaDestinada = posCasilla;
								// On arrival the spot taken is marked occupied, and the spot the
								// token held on the origin square is freed.
								scriptPosicionesCasilla.estadoPosiciones[posicionCasilla] = false;
								if(casillaInicial > 0){
									
									scriptPosicionesCasillaOrigen.estadoPosiciones[sitioJugador[scriptIndicarJugador.cont]] = true;
								}
								// Recorded so this player's next move frees this spot on what will
								// then be the origin square.
								sitioJugador[scriptIndicarJugador.cont] = posicionCasilla;
					scriptMostrarPruebas.Prueba();
								posicionCasilla = 0;

	
								estadoUpdate = false;
							}
						}		
					}else{					
						// The z leg runs first; the x leg begins in the frame that z matches.
						float EJEZ = posicionFicha.transform.position.z;
						ficha.transform.position = Vector3.MoveTowards(ficha.transform.position, new Vector3(ficha.transform.position.x, ficha.transform.position.y, EJEZ), 10 * Time.deltaTime);
				
				
						if(ficha.transform.position == new Vector3(ficha.transform.position.x, ficha.transform.position.y, EJEZ)){
							float EJEX = posicionFicha.transform.position.x;
							ficha.transform.position = Vector3.MoveTowards(ficha.transform.position, new Vector3(EJEX, ficha.transform.position.y, EJEZ), 10 * Time.deltaTime);
							if(ficha.transform.position == new Vector3(EJEX, ficha.transform.position.y, EJEZ)){
								
								casillaDestinada = posCasilla;
								scriptPosicionesCasilla.estadoPosiciones[posicionCasilla] = false;
								if(casillaInicial > 0){		
									scriptPosicionesCasillaOrigen.estadoPosiciones[sitioJugador[scriptIndicarJugador.cont]] = true;
								}
								sitioJugador[scriptIndicarJugador.cont] = posicionCasilla;
					scriptMostrarPruebas.Prueba();
								posicionCasilla = 0;
								estadoUpdate = false;
							}
						}
						
					}
				}else{
					// The x leg runs first; the z leg begins in the frame that x matches.
					float EJEX = posicionFicha.transform.position.x;
					ficha.transform.position = Vector3.MoveTowards(ficha.transform.position, new Vector3(EJEX, ficha.transform.position.y, ficha.transform.position.z), 10 * Time.deltaTime);
		
		
					if(ficha.transform.position == new Vector3(EJEX, ficha.transform.position.y, ficha.transform.position.z)){
						float EJEZ = posicionFicha.transform.position.z;
						ficha.transform.position = Vector3.MoveTowards(ficha.transform.position, new Vector3(EJEX, ficha.transform.position.y, EJEZ), 10 * Time.deltaTime);
						if(ficha.transform.position == new Vector3(EJEX, ficha.transform.position.y, EJEZ)){
							casillaDestinada = posCasilla;
							scriptPosicionesCasilla.estadoPosiciones[posicionCasilla] = false;
							if(casillaInicial > 0){		
								scriptPosicionesCasillaOrigen.estadoPosiciones[sitioJugador[scriptIndicarJugador.cont]] = true;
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
	
	public virtual void Main () {}
}
