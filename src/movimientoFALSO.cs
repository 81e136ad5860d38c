/*
 * Moves the current player's token to a spot on a square. CalcularCasilla updates that player's
 * entry in casillas and sets estadoUpdate. Update then, each frame, finds the square whose
 * GameObject name is that number, picks its first available spot and slides the token there. On
 * arrival the spot is marked taken, the dice GUI is shown again and indicarJugador.cont moves on
 * to the next player.
 */
using UnityEngine;

[System.Serializable]
public class movimientoFALSO : MonoBehaviour {
	public bool estadoUpdate;
	UnityScript.Lang.Array casillas;
	
	public GameObject detectarFichas;
	posicionarFichas scriptPosicionarFichas;
	indicarJugador scriptIndicarJugador;
	GuiJuego scriptBotonDado;
	dado scriptDado;
	
	
	public GameObject[] posicionDeCadaFicha;	
	//----------------------
	GameObject casillaDestino;
	int posicionCasilla;
	
	public movimientoFALSO() {
		casillas = new UnityScript.Lang.Array();
	}
	
	public virtual void Start() {
		
		scriptBotonDado = detectarFichas.gameObject.GetComponent("GuiJuego") as GuiJuego;
		scriptPosicionarFichas = detectarFichas.GetComponent("posicionarFichas") as posicionarFichas;
		scriptIndicarJugador = detectarFichas.gameObject.GetComponent("indicarJugador") as indicarJugador;	
		scriptDado = gameObject.GetComponent("dado") as dado;

		// One square counter per player, all starting at 0.
		for(int i = 0; i < VarPublicas.num; i++) {
			casillas.Add(0);
		}
	}
	
	public virtual void CalcularCasilla() {
		int res = (int) casillas[scriptIndicarJugador.cont];
		
		
		casillas[scriptIndicarJugador.cont] = res + scriptDado.resultado;
		
		print("Casilla "+casillas[scriptIndicarJugador.cont]);
		
		casillas[scriptIndicarJugador.cont] = 1;
		
		estadoUpdate = true;	
		
	}
	
	public virtual void CalcularPosicionLibre() {

	}

	public virtual void Update() {
		if (estadoUpdate) {
			int c = scriptIndicarJugador.cont;
			GameObject ficha = (GameObject)scriptPosicionarFichas.fichas[c];


			casillaDestino = GameObject.Find((casillas[c]).ToString());
			
			
			
			GameObject posicionDeFichaParaLiberar = posicionDeCadaFicha[c];
			
			// The spot this player held, if any yet, is shrunk back to height 1 before a new one is chosen.
			if (posicionDeFichaParaLiberar != null) {
				Vector3 tamanoLiberar = posicionDeFichaParaLiberar.GetComponent<BoxCollider>().size;
				tamanoLiberar.y = 1;
				posicionDeFichaParaLiberar.GetComponent<BoxCollider>().size = tamanoLiberar;
			}
			
			
			posicionesCasilla scriptPosicionesCasilla = casillaDestino.gameObject.GetComponent("posicionesCasilla") as posicionesCasilla;
			
			
			// Scans estadoPosiciones from posicionCasilla for the first true entry;
			// posicionCasilla keeps its value between frames, so the same spot is found each frame
			// until it is reset on arrival.
			while (!scriptPosicionesCasilla.estadoPosiciones[posicionCasilla]) {
				posicionCasilla++;
			}
			GameObject posicionFicha = scriptPosicionesCasilla.listaPosiciones[posicionCasilla];
			
			posicionDeCadaFicha[c] = posicionFicha;
			
			
			// A held spot's collider is raised to height 2.
			Vector3 tamanoFicha = posicionFicha.GetComponent<BoxCollider>().size;
			tamanoFicha.y = 2;
			posicionFicha.GetComponent<BoxCollider>().size = tamanoFicha;
			
			// Moves at most 5 units per second toward a point half a unit above the spot.
			ficha.transform.position = Vector3.MoveTowards(ficha.transform.position, posicionFicha.transform.position + (Vector3.up/2.0f), 5 * Time.deltaTime);
			
			// MoveTowards returns the target exactly once it is within one step, so this test does
			// become true.
			if(ficha.transform.position == posicionFicha.transform.position + (Vector3.up/2.0f)){
				scriptPosicionesCasilla.estadoPosiciones[posicionCasilla] = false;
				posicionCasilla = 0;
				scriptBotonDado.verGUI = true;
				scriptIndicarJugador.cont += 1;
				estadoUpdate = false;
			}
			
			
			
		}
		
	}
	
	public virtual void Main () {}
}
