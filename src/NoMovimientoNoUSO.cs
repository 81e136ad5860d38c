/*
 * Moves the current player's token along a numbered board after a die roll. CalcularCasilla must
 * run first: it adds dado2.resultado to that player's entry in casillas and raises estadoUpdate.
 * Update then slides the token one frame at a time with MoveTowards, at 10 units per second along
 * axis-aligned legs, to a free slot on the GameObject named after the target square, bouncing back
 * from 37 on overshoot. On arrival it frees the origin slot, claims the new one, calls
 * mostrarPruebas2.Prueba and clears estadoUpdate. Players are indexed by indicarJugador.cont
 * throughout.
 */
using UnityEngine;

[System.Serializable]
public class NoMovimientoNoUSO : MonoBehaviour
{
	
	/// <summary>
	/// Set by CalcularCasilla and cleared on arrival; while true, Update animates the current
	/// token.
	/// </summary>
	public bool estadoUpdate;
	/// <summary>
	/// One square number per player, zero-filled in Start. Square 0 is off the board, and a
	/// square's GameObject is found by using its number as the name.
	/// </summary>
	private UnityScript.Lang.Array casillas;
	private GameObject casillaDestino;
	/// <summary>
	/// Index of the slot being tried on the destination square; it persists across frames and is
	/// reset to 0 on arrival.
	/// </summary>
	private int posicionCasilla;
	// The spot each player's token holds on its square.
	private int[] sitioJugador = new int[12];
	public GameObject detectarFichas;
	private posicionarFichas scriptPosicionarFichas;
	private indicarJugador scriptIndicarJugador;
	private GuiJuego scriptBotonDado;
	private dado2 scriptDado;
	private posicionesCasilla scriptPosicionesCasilla;
	private posicionesCasilla scriptPosicionesCasillaOrigen;
	private GameObject casillaOrigen;
	private int casillaInicial;
	/// <summary>
	/// Latches once the x leg of a line jump is done, so later frames go straight to the z leg.
	/// </summary>
	private bool saltarLineaCasilla;
	public GameObject[] liberarCasillas;
	private mostrarPruebas2 scriptMostrarPruebas;
	/// <summary>
	/// Set by CalcularCasilla to the unbounced sum, e.g. 40, and reassigned on arrival.
	/// </summary>
	public int casillaDestinada;
	
	public NoMovimientoNoUSO()
	{
		casillas = new UnityScript.Lang.Array();
	}
	
	public virtual void  Start()
	{
		scriptBotonDado = (detectarFichas.gameObject.GetComponent("GuiJuego") as GuiJuego);
		scriptPosicionarFichas = (detectarFichas.GetComponent("posicionarFichas") as posicionarFichas);
		scriptIndicarJugador = (detectarFichas.gameObject.GetComponent("indicarJugador") as indicarJugador);
		scriptDado = (gameObject.GetComponent("dado2") as dado2);
		scriptMostrarPruebas = (detectarFichas.gameObject.GetComponent("mostrarPruebas2") as mostrarPruebas2);
		// One zeroed entry per player, so CalcularCasilla can only index players below
		// VarPublicas.num.
		for (int i = 0; i < VarPublicas.num; i++) {
			casillas.Add(0);
		}
	}
	
	
	public virtual void  CalcularCasilla()
	{
		// The square before moving, kept so the origin slot can be freed on arrival.
		casillaInicial = System.Convert.ToInt32(casillas[scriptIndicarJugador.cont]);
		print("Casilla inicial es: " + casillaInicial);
		
		// Square 0 has no GameObject, so the origin lookup happens only for tokens already on the
		// board.
		if (casillaInicial > 0) {
			casillaOrigen = GameObject.Find(casillaInicial.ToString());
			scriptPosicionesCasillaOrigen = (casillaOrigen.gameObject.GetComponent("posicionesCasilla") as posicionesCasilla);
		}
		
		
		int actual = System.Convert.ToInt32(casillas[scriptIndicarJugador.cont]);
		// For example, from square 30 with a roll of 5 the entry becomes 35.
		casillas[scriptIndicarJugador.cont] = actual + scriptDado.resultado;
		casillaDestinada = System.Convert.ToInt32(casillas[scriptIndicarJugador.cont]);
		
		
		print("Casilla " + casillaDestinada);
		
		
		saltarLineaCasilla = false;
		// The latch is reset so a previous line jump does not skip legs of this move.
		estadoUpdate = true;
	}
	
	public virtual void  Update()
	{
		if (estadoUpdate) { 
			int i = scriptIndicarJugador.cont;
			
			GameObject ficha = (GameObject)scriptPosicionarFichas.fichas[i];
			
			int actual = System.Convert.ToInt32(casillas[scriptIndicarJugador.cont]);
			
			// Records the object for that player's current square; a bounce changes it by
			// rewriting casillas.
			liberarCasillas[scriptIndicarJugador.cont] = GameObject.Find((casillas[i].ToString()));
			
			// An overshoot bounces back from 37 to 37 - (actual - 37), so 40 lands on 34.
			if (actual > 37) {
				casillaDestino = GameObject.Find("37");
				
				//Si no salta la línea de la casilla 35.
				if (casillaInicial == 32 || casillaInicial == 33) {
					float destinoX = casillaDestino.transform.position.x;
					Vector3 destinoSalvador = new Vector3(destinoX, ficha.transform.position.y, ficha.transform.position.z);
					ficha.transform.position = Vector3.MoveTowards(ficha.transform.position, destinoSalvador, 10 * Time.deltaTime);
					// MoveTowards returns the target exactly once it is within one step, so these
					// equality checks mark the end of each leg.
					if (ficha.transform.position == destinoSalvador) {
						float destinoZ = casillaDestino.transform.position.z;
						Vector3 destinoSalvadorZ = new Vector3(destinoX, ficha.transform.position.y, destinoZ);
						ficha.transform.position = Vector3.MoveTowards(ficha.transform.position, destinoSalvadorZ, 10 * Time.deltaTime);
						if (ficha.transform.position == destinoSalvadorZ) {
							int resto = actual - 37;
							resto = 37 - resto;
							
							// From the next frame actual reads the bounced square, so unless the
							// token arrived in this frame the ≤37 branch finishes the move.
							casillas[scriptIndicarJugador.cont] = resto;
							GameObject esRebote = GameObject.Find((casillas[scriptIndicarJugador.cont].ToString()));
							ficha.transform.position = Vector3.MoveTowards(ficha.transform.position, esRebote.transform.position + (Vector3.up / 2), 10 * Time.deltaTime);
							if (ficha.transform.position == esRebote.transform.position + (Vector3.up / 2)) {
								casillaDestinada = actual;
								if (casillaInicial > 0)
									scriptPosicionesCasillaOrigen.estadoPosiciones[sitioJugador[scriptIndicarJugador.cont]] = true;
								scriptPosicionesCasilla.estadoPosiciones[posicionCasilla] = false;
								sitioJugador[scriptIndicarJugador.cont] = posicionCasilla;
								scriptMostrarPruebas.Prueba();
								posicionCasilla = 0;
								estadoUpdate = false;
							}
						}
					}
				}
				//Aqui termina la casilla especialesque se paran en {32 y 33}
				else {
					// From any other start the token moves straight to square 37; after casillas
					// is rewritten, the next frame's ≤37 branch carries it to the bounced square.
					ficha.transform.position = Vector3.MoveTowards(ficha.transform.position, casillaDestino.transform.position + (Vector3.up / 2), 10 * Time.deltaTime);
					if (ficha.transform.position == casillaDestino.transform.position + (Vector3.up / 2)) {
						int resto = actual - 37;
						resto = 37 - resto;
						
						casillas[scriptIndicarJugador.cont] = resto;
						GameObject obtencion = GameObject.Find((casillas[scriptIndicarJugador.cont].ToString()));
						print(obtencion.name + " es el nombre");
						
					}
				}
			} else if (actual <= 37) {
				casillaDestino = GameObject.Find(casillas[i].ToString());
				scriptPosicionesCasilla = (casillaDestino.gameObject.GetComponent("posicionesCasilla") as posicionesCasilla);
				
				// Finds the first slot at or after posicionCasilla that is still marked free
				// (true).
				while (!scriptPosicionesCasilla.estadoPosiciones[posicionCasilla])
					posicionCasilla++;
				
				GameObject casillaDestinoPosicion = scriptPosicionesCasilla.listaPosiciones[posicionCasilla];
				
				// Starts on 0–6, 14–20, 26–30 or 35–37 move along z then x; starts on 7–13, 21–25
				// and 31–34 take the x-then-z route below.
				if (casillaInicial < 7 || ((casillaInicial >= 14 && casillaInicial < 21) || ((casillaInicial >= 26 && casillaInicial < 31) || ((casillaInicial > 34 && casillaInicial <= 37))))) {
					
					// SALTO DE LINEA
					if ((casillaInicial == 29 && System.Convert.ToInt32(casillas[scriptIndicarJugador.cont]) == 35) || ((casillaInicial == 30 && System.Convert.ToInt32(casillas[scriptIndicarJugador.cont]) == 35) || (casillaInicial == 30 && System.Convert.ToInt32(casillas[scriptIndicarJugador.cont]) == 36))) {
						if (!saltarLineaCasilla) { 
							ficha.transform.position = Vector3.MoveTowards(ficha.transform.position, new Vector3(ficha.transform.position.x, ficha.transform.position.y, -5.5f), 10 * Time.deltaTime);
							if (ficha.transform.position == new Vector3(ficha.transform.position.x, ficha.transform.position.y, -5.5f)) {
								float destinoX = casillaDestinoPosicion.transform.position.x;
								Vector3 destinoSalvador = new Vector3(destinoX, ficha.transform.position.y, ficha.transform.position.z);
								ficha.transform.position = Vector3.MoveTowards(ficha.transform.position, destinoSalvador, 10 * Time.deltaTime);
								if (ficha.transform.position == destinoSalvador)
									saltarLineaCasilla = true;
							}
						}
						if (saltarLineaCasilla) {
							float destinoZ = casillaDestinoPosicion.transform.position.z;
							Vector3 destinoSalvadorZ = new Vector3(casillaDestinoPosicion.transform.position.x, ficha.transform.position.y, destinoZ);
							ficha.transform.position = Vector3.MoveTowards(ficha.transform.position, destinoSalvadorZ, 10 * Time.deltaTime);
							if (ficha.transform.position == destinoSalvadorZ) {
								casillaDestinada = actual;
								// The origin slot must be freed using sitioJugador before that
								// entry is overwritten with the new slot index.
								if (casillaInicial > 0)
									scriptPosicionesCasillaOrigen.estadoPosiciones[sitioJugador[scriptIndicarJugador.cont]] = true;
								scriptPosicionesCasilla.estadoPosiciones[posicionCasilla] = false;
								sitioJugador[scriptIndicarJugador.cont] = posicionCasilla;
								scriptMostrarPruebas.Prueba();
								// Resetting to 0 makes the next move scan the destination's slots
								// from the first one.
								posicionCasilla = 0;
								estadoUpdate = false;
							}
						}
					} else { 
						// CASILLA NORMAL
						float destinoZ = casillaDestinoPosicion.transform.position.z;
						// The z leg comes first and keeps the current x; x is corrected only once
						// z is reached exactly.
						Vector3 destinoSalvadorZ = new Vector3(ficha.transform.position.x, ficha.transform.position.y, destinoZ);
						ficha.transform.position = Vector3.MoveTowards(ficha.transform.position, destinoSalvadorZ, 10 * Time.deltaTime);
						if (ficha.transform.position == destinoSalvadorZ) {
							float destinoX = casillaDestinoPosicion.transform.position.x;
							Vector3 destinoSalvador = new Vector3(destinoX, ficha.transform.position.y, destinoZ);
							ficha.transform.position = Vector3.MoveTowards(ficha.transform.position, destinoSalvador, 10 * Time.deltaTime);
							if (ficha.transform.position == destinoSalvador) {
								casillaDestinada = actual;
								if (casillaInicial > 0)
									scriptPosicionesCasillaOrigen.estadoPosiciones[sitioJugador[scriptIndicarJugador.cont]] = true;
								scriptPosicionesCasilla.estadoPosiciones[posicionCasilla] = false;
								sitioJugador[scriptIndicarJugador.cont] = posicionCasilla;
								scriptMostrarPruebas.Prueba();
								posicionCasilla = 0;
								estadoUpdate = false;
							}
						}
					}
				} else { 
					//RECTA INVERSA
					float destinoX = casillaDestinoPosicion.transform.position.x;
					// Reversed order: x first, then z.
					Vector3 destinoSalvador = new Vector3(destinoX, ficha.transform.position.y, ficha.transform.position.z);
					ficha.transform.position = Vector3.MoveTowards(ficha.transform.position, destinoSalvador, 10 * Time.deltaTime);
					if (ficha.transform.position == destinoSalvador) {
						float destinoZ = casillaDestinoPosicion.transform.position.z;
						Vector3 destinoSalvadorZ = new Vector3(destinoX, ficha.transform.position.y, destinoZ);
						ficha.transform.position = Vector3.MoveTowards(ficha.transform.position, destinoSalvadorZ, 10 * Time.deltaTime);
						if (ficha.transform.position == destinoSalvadorZ) {
							casillaDestinada = actual;
							if (casillaInicial > 0)
								scriptPosicionesCasillaOrigen.estadoPosiciones[sitioJugador[scriptIndicarJugador.cont]] = true;
							scriptPosicionesCasilla.estadoPosiciones[posicionCasilla] = false;
							sitioJugador[scriptIndicarJugador.cont] = posicionCasilla;
							scriptMostrarPruebas.Prueba();
							posicionCasilla = 0;
							estadoUpdate = false;
						}
					}
				}
			} 
		}//Fin estado update
	}
	
	
	public virtual void  Main()
	{
	}
}
