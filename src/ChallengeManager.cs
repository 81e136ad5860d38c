/*
 * Runs the board-game challenge card for the square a piece lands on, or the end-of-game screen
 * when that square is 53. Prueba is the entry point: it builds a card object "cartaReto" and a
 * camera "camaraReto". Update then steps the animation through flags: estadoEfecto slides the card
 * in, Esperar switches to efectoGirar, and the camera orbits the card until it reaches the far
 * side. The card is read from generarPruebas and the turn from indicarJugador, while GUIPruebas2
 * sets aceptarPrueba or aceptarDesafio. Accepting destroys the card and camera by name and passes
 * the turn to the next player.
 */
using System;
using System.Collections;
using Boo.Lang.Runtime;
using UnityScript;
using UnityScript.Lang;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class ChallengeManager : UnityEngine.MonoBehaviour
{
	/// <summary>
	/// All of these except scriptMovimiento come from components on this same GameObject in Start,
	/// so each must be present before Prueba or Update runs.
	/// </summary>
	private generarPruebas scriptGenerarPruebas;
	private indicarJugador scriptIndicarJugador;
	private GuiJuego2 scriptBotonDado;
	private GUIPruebas2 scriptGUIPruebas;
	private posicionarFichas scriptPosicionarFichas;
	private casillasVerdes sCasillasVerdes;
	public UnityEngine.GameObject objetoDado;
	private movimientoGrande scriptMovimiento;
	public UnityEngine.Mesh malla;
	public UnityEngine.Texture[] texturaDorso;
	public UnityEngine.TextMesh textura3d;
	public UnityEngine.GameObject camara;
	private UnityEngine.GameObject carta;
	public bool efectoMostrar;
	private bool efectoGirar;
	public bool retoActivo;
	private bool avanzaJugador;
	private bool estadoEfecto;
	public bool estadoEliminar;
	private int temporal;
	public UnityEngine.GameObject objetoTexto;
	public int casillaDeLaPrueba;
	public string textoCastigo;
	public int castigo;
	private bool ganador;
	public UnityEngine.GameObject camaraGanador;
	public UnityEngine.GameObject nombreGanador;
	public UnityEngine.GameObject canvasJugador;
	public UnityEngine.GameObject canvasVerde;
	private UnityEngine.Shader shader1;
	
	/// <summary>
	/// temporal starts at 6 and is only ever incremented, once for each accepted challenge.
	/// </summary>
	public ChallengeManager()
	{
		temporal = 6;
	}
	
	public virtual void Start()
	{
		shader1 = UnityEngine.Shader.Find("UI/Default");
		sCasillasVerdes = gameObject.GetComponent("casillasVerdes") as casillasVerdes;
		scriptPosicionarFichas = gameObject.GetComponent("posicionarFichas") as posicionarFichas;
		scriptGenerarPruebas = gameObject.GetComponent("generarPruebas") as generarPruebas;
		scriptIndicarJugador = gameObject.GetComponent("indicarJugador") as indicarJugador;
		scriptBotonDado = gameObject.GetComponent("GuiJuego2") as GuiJuego2;
		// scriptMovimiento comes from objetoDado instead, so that field has to be assigned in the
		// inspector.
		scriptMovimiento = objetoDado.gameObject.GetComponent("movimientoGrande") as movimientoGrande;
		scriptGUIPruebas = gameObject.GetComponent("GUIPruebas2") as GUIPruebas2;
		// Parks the winner camera at z=100; Update later moves it to z=500.
		camaraGanador.transform.position = new Vector3(500, 800, 100);
		ganador = false;
	}
	
	public virtual void Prueba()
	{
		// Reaching square 53 skips the card entirely; Update then animates the winner camera
		// instead.
		if (scriptMovimiento.casillaDestinada == 53)
		{
			print(RuntimeServices.op_Addition("HAS GANADO, jugador! ", VarPublicas.listaNombres[scriptIndicarJugador.cont]));
			camaraGanador.camera.depth = 5;
			ganador = true;
		}
		else
		{
			print(RuntimeServices.op_Addition("VAMOOOOOOS ", scriptMovimiento.casillaDestinada));
			// A value of -1 in activarVerdesAlCaer means the square activates nothing; any other
			// value indexes logoVerdeActivado.
			if (sCasillasVerdes.activarVerdesAlCaer[scriptMovimiento.casillaDestinada] != -1)
			{
				// This local shadows the temporal field, so the field's counter is left unchanged.
				int temporal = (int)sCasillasVerdes.activarVerdesAlCaer[scriptMovimiento.casillaDestinada];
				sCasillasVerdes.GUIVerde.texture = sCasillasVerdes.logoVerdeActivado[temporal];
				sCasillasVerdes.xFinal = temporal;
			}
			// CrearCarta must run before the first Update with estadoEfecto set, since that branch
			// finds the card by name.
			CrearCarta();
			CrearCamara();
		}
	}
	
	/// <summary>
	/// Sets estadoEliminar half a second after the card has finished turning; accepting the
	/// challenge clears it again.
	/// </summary>
	public virtual IEnumerator TiempoPrueba()
	{
		yield return new WaitForSeconds(0.5f);
		estadoEliminar = true;
	}
	
	public virtual void Update()
	{
		if (ganador)
		{
			((Text)nombreGanador.GetComponent(typeof(Text))).text = (string)RuntimeServices.Coerce(VarPublicas.listaNombres[scriptIndicarJugador.cont], typeof(string));
			// At 2000 units per second the 400-unit move from z=100 to z=500 takes about 0.2 s.
			camaraGanador.transform.position = Vector3.MoveTowards(camaraGanador.transform.position, new Vector3(500, 800, 500), 2000 * Time.deltaTime);
			// Esperar is started on every frame the camera sits at the target, so the key check
			// inside it keeps repeating until a key is pressed.
			if (camaraGanador.transform.position == new Vector3(500, 800, 500))
				StartCoroutine(Esperar());
		}
		if (estadoEfecto)
		{
			carta = UnityEngine.GameObject.Find("cartaReto");
			// At 300 units per second the card covers the 50 units from z=50 to z=0 in about 0.17
			// s.
			carta.transform.position = Vector3.MoveTowards(carta.transform.position, new Vector3(0, 50, 0), 300 * Time.deltaTime);
			if (carta.transform.position == new Vector3(0, 50, 0))
				StartCoroutine(Esperar());
		}
		if (efectoGirar)
		{
			// The camera starts at (0,50,-5), 5 units from the card, so orbiting about the
			// vertical axis carries it round to z=5.
			camara.transform.RotateAround(carta.transform.position, Vector3.up, 200 * Time.deltaTime);
			// Once the camera passes z=0 it is on the far side, and the square's text is filled
			// in; casillaDestinada is 1-based, hence the -1.
			if (camara.transform.position.z >= 0)
				textura3d.text = (string)RuntimeServices.Coerce(scriptGenerarPruebas.todosTextosJuntos[scriptMovimiento.casillaDestinada - 1], typeof(string));
			// Snapping to exactly (0,50,5) removes the overshoot from the last frame's step.
			if (camara.transform.position.z > 4.99f)
			{
				camara.transform.position = new Vector3(0, 50, 5);
				camara.transform.LookAt(carta.transform);
				StartCoroutine(TiempoPrueba());
				efectoMostrar = true;
				efectoGirar = false;
			}
		}
		if (scriptGUIPruebas.aceptarPrueba)
		{
			UnityEngine.GameObject destruyeObjeto = UnityEngine.GameObject.Find("cartaReto");
			UnityEngine.GameObject desctruyeObjeto2 = UnityEngine.GameObject.Find("camaraReto");
			temporal++;
			textura3d.text = string.Empty;
			UnityEngine.Object.Destroy(destruyeObjeto);
			UnityEngine.Object.Destroy(desctruyeObjeto2);
			// avanzaJugador is cleared by CrearCarta, so the turn advances only once per card.
			if (!avanzaJugador)
			{
				scriptBotonDado.verGUI = true;
				scriptIndicarJugador.cont = scriptIndicarJugador.cont + 1;
				canvasJugador.SetActive(true);
				canvasVerde.SetActive(true);
				// Shrinks the head piece of the player whose turn just ended.
				UnityEngine.GameObject temporal2 = (UnityEngine.GameObject)RuntimeServices.Coerce(scriptPosicionarFichas.fichasCabeza[scriptIndicarJugador.cont - 1], typeof(UnityEngine.GameObject));
				temporal2.transform.localScale = new Vector3(1.4f, 0.05f, 1.6f);
				// When cont reaches VarPublicas.num, the piece at index 0 is enlarged instead. For
				// example, with num=4 and cont going from 3 to 4, piece 0 is enlarged.
				if (scriptIndicarJugador.cont != VarPublicas.num)
				{
					temporal2 = (UnityEngine.GameObject)RuntimeServices.Coerce(scriptPosicionarFichas.fichasCabeza[scriptIndicarJugador.cont], typeof(UnityEngine.GameObject));
					temporal2.transform.localScale = new Vector3(2, 0.05f, 2.2f);
				}
				else
				{
					UnityEngine.GameObject fichasAux = (UnityEngine.GameObject)RuntimeServices.Coerce(scriptPosicionarFichas.fichasCabeza[0], typeof(UnityEngine.GameObject));
					fichasAux.transform.localScale = new Vector3(2, 0.05f, 2.2f);
				}
				avanzaJugador = true;
			}
			estadoEliminar = false;
			retoActivo = false;
			scriptGUIPruebas.aceptarPrueba = false;
		}
		// This check runs on every frame while aceptarDesafio is set, rewriting the text as
		// textoCastigo plus the count, singular for exactly 1.
		if (scriptGUIPruebas.aceptarDesafio)
		{
			textura3d.fontSize = 50;
			float buclePos = 52;
			Vector3 nuevaPos = objetoTexto.transform.position;
			nuevaPos.y = buclePos;
			objetoTexto.transform.position = nuevaPos;
			if (castigo == 1)
				textura3d.text = textoCastigo + castigo + " trago";
			else
				textura3d.text = textoCastigo + castigo + " tragos";
		}
	}
	
	public virtual IEnumerator Esperar()
	{
		// ganador selects the branch. For the winner screen, a key press after the delay sends the
		// winner camera back behind (depth -5) and reloads scene 0.
		if (ganador)
		{
			yield return new WaitForSeconds(0.5f);
			if (Input.anyKeyDown)
			{
				camaraGanador.camera.depth = -5;
				UnityEngine.Application.LoadLevel(0);
			}
		}
		else
		{
			yield return new WaitForSeconds(0.5f);
			// Hands control from the slide-in phase to the rotation phase of Update.
			retoActivo = true;
			efectoGirar = true;
			estadoEfecto = false;
		}
	}
	
	public virtual void CrearCarta()
	{
		UnityEngine.GameObject newObj = new UnityEngine.GameObject("cartaReto");
		newObj.AddComponent("MeshFilter");
		newObj.AddComponent("MeshRenderer");
		((MeshFilter)newObj.GetComponent(typeof(MeshFilter))).mesh = malla;
		newObj.renderer.material.shader = shader1;
		newObj.renderer.material.color = Color.grey;
		newObj.transform.localScale = new Vector3(5, 2.5f, 0.05f);
		newObj.transform.position = new Vector3(0, 50, 50);
		newObj.transform.eulerAngles = new Vector3(0, 0, 90);
		newObj.renderer.material.mainTexture = (UnityEngine.Texture)RuntimeServices.Coerce(scriptGenerarPruebas.todasCasillas[scriptMovimiento.casillaDestinada - 1], typeof(UnityEngine.Texture));
		casillaDeLaPrueba = scriptMovimiento.casillaDestinada;
		cambiarMedida();
		UnityEngine.GameObject TapaObj = new UnityEngine.GameObject("cartaReto2");
		TapaObj.AddComponent("MeshFilter");
		TapaObj.AddComponent("MeshRenderer");
		((MeshFilter)TapaObj.GetComponent(typeof(MeshFilter))).mesh = malla;
		TapaObj.transform.localScale = new Vector3(5, 2.5f, 0.05f);
		TapaObj.transform.position = new Vector3(0, 50, 50.05f);
		TapaObj.transform.eulerAngles = new Vector3(0, 0, 90);
		// The integer overload of Random.Range excludes its maximum, so it returns 0–3 and
		// texturaDorso needs at least four entries.
		int cartaAzarDorso = UnityEngine.Random.Range(0, 4);
		TapaObj.renderer.material.mainTexture = texturaDorso[cartaAzarDorso];
		// Making the back face a child means it moves with the card and is destroyed along with it
		// when the card is destroyed.
		TapaObj.transform.parent = newObj.transform;
		avanzaJugador = false;
		estadoEfecto = true;
	}
	
	public virtual void CrearCamara()
	{
		UnityEngine.GameObject newObj = new UnityEngine.GameObject("camaraReto");
		newObj.AddComponent("Camera");
		((UnityEngine.Camera)newObj.GetComponent(typeof(UnityEngine.Camera))).clearFlags = UnityEngine.CameraClearFlags.Depth;
		((UnityEngine.Camera)newObj.GetComponent(typeof(UnityEngine.Camera))).depth = 10;
		newObj.transform.position = new Vector3(0, 50, -5);
		// Replaces the inspector camera, so the rotation step in Update orbits this new camera.
		camara = newObj;
	}
	
	public virtual void cambiarMedida()
	{
		int auxiliar = scriptMovimiento.casillaDestinada - 1;
		// When the square's medidatextosTodos entry is 2, the text gets a smaller font (45) and
		// sits at y=52.45. Any other value gives font 50 at y=52.
		if (RuntimeServices.EqualityOperator(scriptGenerarPruebas.medidatextosTodos[auxiliar], 2))
		{
			textura3d.fontSize = 45;
			float buclePos = 52.45f;
			Vector3 nuevaPos = objetoTexto.transform.position;
			nuevaPos.y = buclePos;
			objetoTexto.transform.position = nuevaPos;
		}
		else
		{
			textura3d.fontSize = 50;
			float buclePos = 52;
			Vector3 nuevaPos = objetoTexto.transform.position;
			nuevaPos.y = buclePos;
			objetoTexto.transform.position = nuevaPos;
		}
	}
}
