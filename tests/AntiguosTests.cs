/*
 * Four xUnit facts exercise older game scripts on the stubbed engine: the 2 to 12 player counters,
 * the name menus, the board prototypes and the old movement scripts. Clicks and text are queued
 * with GUI.Encolar, keyed by control kind and by the control's index within one OnGUI pass. Mouse
 * messages go straight to scripts through Motor.Enviar, and touches are queued with Input.Tocar.
 * Time advances through Motor.Frame or Sesion.Orden. Each fact ends by requiring Motor.Errores to
 * be zero, which means no script call threw.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class AntiguosTests
{
	[Fact]
	public void Los_contadores_IMGUI_mantienen_de_2_a_12_jugadores()
	{
		var s = new Sesion(1);
		var paso = new GameObject("Stepper").AddComponent<NumberStepper>();
		// Button index 1 is the second button drawn in each OnGUI pass. Each queued click is
		// consumed by a single frame, so this loop presses it twelve times. With the twelve
		// presses of index 0 below ending at 2, the two asserts pin the count to the 2 to 12
		// range.
		for (int i = 0; i < 12; i++) { GUI.Encolar("Button", 1, true); Motor.Frame(); }
		Assert.Equal(12, VarPublicas.num);
		for (int i = 0; i < 12; i++) { GUI.Encolar("Button", 0, true); Motor.Frame(); }
		Assert.Equal(2, VarPublicas.num);
		// Destroy only queues the object. It leaves at the end of the next Motor.Frame, and until
		// then its buttons return false because no more clicks are queued.
		Object.Destroy(paso.gameObject);

		var mas = new GameObject("Mas", typeof(GUITexture));
		var guitext = mas.AddComponent<AñadeJugador>();
		guitext.guitext = new GameObject("Etiqueta", typeof(GUITexture)).guiTexture;
		var menos = new GameObject("Menos", typeof(GUITexture));
		menos.AddComponent<quitaJugador>();
		// Motor.Enviar calls the OnMouseDown and OnMouseUp handlers directly, with no frame in
		// between, so Update and OnGUI take no part in these presses.
		for (int i = 0; i < 12; i++) { Motor.Enviar(mas, "OnMouseDown"); Motor.Enviar(mas, "OnMouseUp"); }
		Assert.Equal(12, VarPublicas.num);
		// Unlike the plus object, a frame runs after each press here, and the first of these
		// frames also completes the pending removal of the stepper.
		for (int i = 0; i < 12; i++) { Motor.Enviar(menos, "OnMouseDown"); Motor.Frame(); }
		Assert.Equal(2, VarPublicas.num);

		var toque = new GameObject("Toque").AddComponent<TouchNumberControls>();
		toque.suma = new GameObject("Suma", typeof(GUITexture)).guiTexture;
		toque.resta = new GameObject("Resta", typeof(GUITexture)).guiTexture;
		// One frame before touching lets the new script's Start run first. A touch queued with
		// Input.Tocar lasts a single frame, because Motor.Frame clears input at its end.
		Motor.Frame();
		// With the fixed 1280 by 720 screen, this touch lands at (670, 680), 30 px right of
		// centre. The asserts expect it to add a player and light the plus texture, while the
		// touches at x 610 below remove players.
		Input.Tocar(new Touch { position = new Vector2(Screen.width / 2 + 30, Screen.height - 40), phase = TouchPhase.Began });
		Motor.Frame();
		Assert.Equal(3, VarPublicas.num);
		// Color has no Equals override, so this compares the four floats of the two values
		// exactly.
		Assert.Equal(Color.yellow, toque.suma.color);
		// Starting from 3, the first touch brings the count to 2, and the assert after the loop
		// expects the other two touches to leave it at 2.
		for (int i = 0; i < 3; i++)
		{
			Input.Tocar(new Touch { position = new Vector2(Screen.width / 2 - 30, Screen.height - 40), phase = TouchPhase.Began });
			Motor.Frame();
		}
		Assert.Equal(2, VarPublicas.num);
		// Script exceptions are caught by the stub, printed and counted rather than failing the
		// test, so this assert is what catches them.
		Assert.Equal(0, Motor.Errores);
	}
	[Fact]
	public void Los_menus_IMGUI_antiguos_guardan_cada_nombre_y_cierran_cada_fila()
	{
		var s = new Sesion(1, 3);
		var filas = new GameObject("Filas").AddComponent<NOUSOficha2>();
		Motor.Frame();
		Assert.Equal(0, filas.cont);
		Object.Destroy(filas.gameObject);
		Motor.Frame();

		var lista = new GameObject("Lista").AddComponent<pruebas2>();
		lista.skinColorBoton = new GUIStyle[12];
		lista.contaScroll = new int[12];
		lista.menu = new GameObject("MenuAntiguo");
		lista.scriptAvatar = new GameObject("AvatarAntiguo");
		// Each line queues one value and runs one frame that consumes it. "TextField", 0 is the
		// first text field drawn in the pass, and the button indexes count buttons the same way.
		// The asserts below expect the two typed names in slots 0 and 1.
		GUI.Encolar("Button", 1, true); Motor.Frame();
		GUI.Encolar("TextField", 0, "Ana"); Motor.Frame();
		GUI.Encolar("Button", 2, true); Motor.Frame();
		GUI.Encolar("TextField", 0, "Eva"); Motor.Frame();
		GUI.Encolar("Button", 5, true); Motor.Frame();
		Assert.Equal("Ana", VarPublicas.listaNombres[0]);
		Assert.Equal("Eva", VarPublicas.listaNombres[1]);
		Assert.Equal(0, Motor.Errores);
	}

	[Fact]
	public void Los_prototipos_de_tablero_guardan_sus_fichas_y_sueltan_la_carta()
	{
		var s = new Sesion(1);
		var viejo = new GameObject("TableroViejo", typeof(MeshRenderer)).AddComponent<NoUsofichas>();
		viejo.tablero = viejo.gameObject;
		viejo.malla = new Mesh();
		var reto = new GameObject("Reto").AddComponent<NULLhacerPrueba>();
		reto.textura3d = new GameObject("Texto3d", typeof(TextMesh)).GetComponent<TextMesh>();
		reto.retos = Enumerable.Range(0, 6).Select(_ => (Texture)new Texture2D(1, 1)).ToArray();
		GUI.Encolar("Button", 0, true);
		s.Orden("esperar 0.8");
		Assert.IsType<GameObject>(viejo.fichas[1]);
		s.Orden("tecla", "esperar 1");
		Assert.Equal("", reto.textura3d.text);
		Assert.Null(Sesion.Obj("camaraReto"));
		Assert.Equal(0, Motor.Errores);
	}

	[Fact]
	public void Los_movimientos_antiguos_rebotan_y_liberan_el_sitio_de_la_ficha()
	{
		var s = new Sesion(2);
		s.Orden("esperar 1", "tecla");
		var dado = Sesion.Script<dado>();
		var tablero = Sesion.Script<posicionarFichas>().gameObject;
		var retroceso = dado.gameObject.AddComponent<moviminetoRetroceso>();
		var falso = dado.gameObject.AddComponent<movimientoFALSO>();
		retroceso.detectarFichas = falso.detectarFichas = tablero;
		falso.posicionDeCadaFicha = new GameObject[12];
		Motor.Frame();
		// The roll of 40 is set directly instead of thrown, and the assert below expects that
		// piece to end on square 34.
		dado.resultado = 40;
		retroceso.CalcularCasilla();
		s.Orden("esperar 8");
		falso.CalcularCasilla();
		var visto = s.Orden("esperar 4", "ver");
		Assert.Contains("Ficha Tom: casilla 34", visto);
		Assert.Contains("Ficha Frederich: casilla 1", visto);
		Assert.Equal(0, Motor.Errores);

		var g = new Sesion(3);
		g.Orden("esperar 1", "tecla");
		var dado2 = Sesion.Script<dado2>();
		var viejo = dado2.gameObject.AddComponent<NoMovimientoNoUSO>();
		viejo.detectarFichas = Sesion.Script<posicionarFichas>().gameObject;
		viejo.liberarCasillas = new GameObject[12];
		Motor.Frame();
		// The card on arrival is the one of movimientoGrande's square.
		foreach (var (n, casilla) in new[] { (4, 4), (5, 5), (1, 5) })
		{
			dado2.resultado = n;
			Sesion.Script<movimientoGrande>().casillaDestinada = casilla;
			viejo.CalcularCasilla();
			g.Orden("esperar 8", "pulsar Tablero Terminar", "esperar 0.1");
		}
		// Assert.Equal compares the two sequences element by element, so the first two position
		// flags of square "4" must both be true.
		Assert.Equal(new[] { true, true }, Sesion.Obj("4").GetComponent<posicionesCasilla>().estadoPosiciones.Take(2));
		Assert.Equal(0, Motor.Errores);
	}
}
