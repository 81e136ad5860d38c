// Builds each level's objects in code, with the inspector values the scripts read (the scenes are not written as files).
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Its only state is Cableado, which is cleared on every build so that one level's actions never
/// reach another level's objects.
/// </summary>
public static class Niveles
{
	/// <summary>Clicks that a scene wires to engine methods, by "Objeto.Metodo".</summary>
	public static readonly Dictionary<string, Action> Cableado = new Dictionary<string, Action>();

	public static void Construir(int nivel)
	{
		Cableado.Clear();
		// Level 0 is the title, level 1 the player setup, and any other number a board: 3 gives
		// the large one, while 2 (or 5) gives the small one.
		if (nivel == 0) Titulo();
		else if (nivel == 1) Jugadores();
		else Tablero(nivel == 3);
	}

	static GameObject Obj(string nombre, GameObject padre = null, bool activo = true, params Type[] tipos)
	{
		var o = new GameObject(nombre, tipos);
		// Passing true to SetParent keeps the world position, so positions set later stay in world
		// space.
		if (padre != null) o.transform.SetParent(padre.transform, true);
		// Activity is set after parenting; an object created inactive stays in the scene but
		// hidden until a script activates it.
		o.SetActive(activo);
		return o;
	}

	static T Con<T>(string nombre, GameObject padre = null, bool activo = true) where T : Component =>
		Obj(nombre, padre, activo, typeof(RectTransform)).AddComponent<T>();

	static Text Texto(string nombre, string texto, GameObject padre = null, bool activo = true)
	{
		var t = Con<Text>(nombre, padre, activo);
		t.text = texto;
		return t;
	}

	static RawImage Imagen(string nombre, Texture textura, GameObject padre = null, bool activo = true)
	{
		var r = Con<RawImage>(nombre, padre, activo);
		r.texture = textura;
		return r;
	}

	/// <summary>
	/// A blank 64 by 64 texture whose only purpose is to carry a name, which Ver prints.
	/// </summary>
	static Texture2D Tex(string nombre) => new Texture2D(64, 64) { name = nombre };

	static Sprite Spr(string nombre) => new Sprite { name = nombre };

	/// <summary>
	/// f receives each index from 0 to n - 1 in order: Lista(3, i =&gt; i * 2) gives {0, 2, 4}.
	/// </summary>
	static T[] Lista<T>(int n, Func<int, T> f) => Enumerable.Range(0, n).Select(f).ToArray();

	// Nivel 0: estudio, avisos, logo, botones, instrucciones y música.
	static void Titulo()
	{
		var intro = Obj("Intro");
		var compania = Texto("Compania", "Estudio");
		// The notices, logo, and button panel start inactive; MuestraCompañia receives them below.
		var avisos = Texto("AvisosLegales", "Avisos legales", null, false);
		var logo = Imagen("Logo", Tex("Logo"), null, false);
		var botones = Obj("PanelBotones", null, false);
		Texto("BotonComenzar", "Comenzar", botones).gameObject.AddComponent<pantallaTitulo>();
		Texto("BotonAyuda", "Instrucciones", botones);
		var ayuda = Obj("PanelInstrucciones", null, false);
		var b = Texto("BotonSiguiente", "Siguiente", ayuda).gameObject.AddComponent<BotonInstrucciones>();
		// Only index 0 starts active, so the first indicator, page, and preview are the visible
		// ones.
		b.arrayIndicar = Lista(12, i => Con<Image>("Indicador " + (i + 1), ayuda, i == 0).gameObject);
		b.arrayPanel = Lista(12, i => Texto("Ayuda " + (i + 1), "Instrucciones " + (i + 1), ayuda, i == 0).gameObject);
		b.arrayImagenesPrev = Lista(4, i => Imagen("Vista " + (i + 1), Tex("Vista " + (i + 1)), ayuda, i == 0).gameObject);
		b.panelInstrucciones = ayuda;
		b.panelBotones = botones;
		b.panelLogo = logo;
		b.activaPubli = Texto("Publicidad", "Publicidad", null, false).gameObject;
		// "pulsar BotonAyuda OnClick" lands here; the logo is hidden by disabling its RawImage, so
		// the object stays active.
		Cableado["BotonAyuda.OnClick"] = () => { ayuda.SetActive(true); botones.SetActive(false); logo.enabled = false; };
		var m = intro.AddComponent<MuestraCompañia>();
		m.avisosLegales = avisos.gameObject;
		m.compania = compania.gameObject;
		m.logo = logo.gameObject;
		m.panelBotones = botones;

		var musica = Obj("Musica");
		var fuente = musica.AddComponent<AudioSource>();
		fuente.clip = new AudioClip { name = "Tema" };
		// Disabled with a clip, so Ver reports "en silencio" until a script enables it.
		fuente.enabled = false;
		var oido = musica.AddComponent<AudioListener>();
		musica.AddComponent<audioJuego>().musica = oido;
		var musicaIntro = Obj("MusicaIntro", musica);
		musicaIntro.AddComponent<AudioSource>().clip = new AudioClip { name = "Intro" };
		var bucle = musica.AddComponent<MusicaBucle>();
		bucle.musica = musica;
		bucle.musicaBelbeRex = musicaIntro;
	}

	// Nivel 1: número, nombres, colores, avatares, tablero y comienzo.
	static void Jugadores()
	{
		var menu = Obj("Menu");
		var ppal = menu.AddComponent<menuPpal>();
		var nombres = menu.AddComponent<cogerNombreActual>();
		var avatar = menu.AddComponent<cogerAvatarActual>();
		var empezar = menu.AddComponent<EmpezarJuego>();

		ppal.ObjNumeroJugadores = Texto("NumeroJugadores", "2").gameObject;
		ppal.scrollBar = Con<Scrollbar>("BarraScroll");
		ppal.ponerQuitarJugadores = Obj("BotonesNumero");
		ppal.panelListado = Obj("PanelListado");
		ppal.panelJugador = Obj("PanelJugador");
		ppal.panelColor = Obj("PanelColor", null, false);
		ppal.panelAvatar = Obj("PanelAvatar", null, false);
		ppal.imagenBloqueo = Spr("Candado");
		var filas = Lista(12, i =>
		{
			var fila = Con<Image>("Jugador " + (i + 1), ppal.panelListado);
			fila.sprite = ppal.imagenBloqueo;
			// The first two rows get alpha 0, hiding the lock; the other ten show the lock opaque.
			fila.color = new Color(1, 1, 1, i < 2 ? 0 : 1);
			return fila.gameObject;
		});
		// Only the first two players' data objects start active, matching the "2" shown as the
		// player count.
		ppal.desactivaJugador = Lista(12, i => Obj("Datos " + (i + 1), filas[i], i < 2));
		// The chained assignment gives both scripts the same array of name texts.
		nombres.listaNombresTemporales = empezar.listaNombres = Lista(12, i => Texto("Nombre " + (i + 1), "", ppal.desactivaJugador[i]));
		ppal.listadoImagenColor = Lista(12, i => { var c = Con<Image>("Color " + (i + 1), ppal.desactivaJugador[i]); c.color = Color.green; return c; });
		// Twelve green colours and slider values of 510, the same value the colour slider starts
		// at.
		ppal.listadoColores = Lista(12, i => new Color32(0, 255, 0, 255));
		ppal.listaValorSliderColor = Lista(12, i => 510f);
		// Fifteen avatar textures, of which the first twelve are shown, one for each player.
		avatar.listaAvatares = Lista(15, i => (Texture)Tex("Avatar " + (i + 1)));
		avatar.listaAvataresJugadores = Lista(12, i => Imagen("Avatar " + (i + 1), avatar.listaAvatares[i], ppal.desactivaJugador[i]));

		var selector = Con<Slider>("SliderColor", ppal.panelColor);
		selector.value = 510;
		var picker = selector.gameObject.AddComponent<ColorSliderPicker>();
		picker.sliderColor = ppal.sliderColor = selector;
		picker.imagen = Con<Image>("MuestraColor", ppal.panelColor);
		picker.imagen.color = Color.green;
		picker.imagenJugador = avatar.colorJugador = Con<Image>("ColorJugador", ppal.panelAvatar);
		ppal.objetoConScriptColor = selector.gameObject;
		nombres.nombreJugadorColor = Texto("NombreEditado", "", ppal.panelAvatar);
		avatar.avatarPred = Imagen("AvatarElegido", null, ppal.panelAvatar);
		avatar.desactivarAvatar = Lista(15, i => Con<Button>("BotonAvatar " + (i + 1), ppal.panelAvatar));
		avatar.webcamTexture = new WebCamTexture[12];
		avatar.rawimage = Imagen("VistaCamara", null, ppal.panelAvatar);
		avatar.botonHacerFoto = Obj("BotonFoto", ppal.panelAvatar, true, typeof(RectTransform)).GetComponent<RectTransform>();
		avatar.texturaLogoFoto = Tex("LogoFoto");

		var foto = Obj("MarcoFoto", ppal.panelAvatar, true, typeof(RectTransform)).AddComponent<HazFotoEnGrande>();
		foto.rectMarcoFoto = foto.GetComponent<RectTransform>();
		foto.rectFoto = avatar.rawimage.GetComponent<RectTransform>();
		foto.rectMarcoPlantilla = Obj("Plantilla", ppal.panelAvatar, true, typeof(RectTransform)).GetComponent<RectTransform>();

		ppal.sliderComenzar = empezar.sliderEmpezar = Con<Slider>("SliderComenzar");
		empezar.manoSlider = Con<Image>("Mano");
		empezar.manoSlider.sprite = Spr("Mano");
		empezar.mano2 = Spr("Mano2");
		// Cablear in Anfitrion calls this action whenever SliderColor's value changes.
		Cableado["SliderColor"] = picker.CambioColor;
	}

	// Niveles 2 y 3: el tablero pequeño (37 casillas) o el grande (53).
	static void Tablero(bool grande)
	{
		int ultima = grande ? 53 : 37;
		// Golden squares are listed by their 1-based square numbers and are turned into objects at
		// casillas[n - 1].
		int[] doradas = grande
			? new[] { 15, 18, 20, 23, 25, 27, 30, 32, 34, 36, 37, 38, 40, 41, 43, 44, 45, 47, 48, 52 }
			: new[] { 18, 21, 24, 26, 28, 29, 31, 32, 34, 35 };
		var tablero = Obj("Tablero");
		var fichas = tablero.AddComponent<posicionarFichas>();
		var indicar = tablero.AddComponent<indicarJugador>();
		var seguir = tablero.AddComponent<CamaraPOV_Seguimiento>();
		var turno = tablero.AddComponent<GUIturnoJugador>();
		// The variant types are added through a Type, so their fields are filled later by Campos
		// using reflection.
		var gui = tablero.AddComponent(grande ? typeof(GuiJuego2) : typeof(GuiJuego));
		var generar = tablero.AddComponent<generarPruebas>();
		var verdes = tablero.AddComponent<casillasVerdes>();
		var mostrar = tablero.AddComponent(grande ? typeof(mostrarPruebas2) : typeof(mostrarPruebas));
		var pruebas = tablero.AddComponent(grande ? typeof(GUIPruebas2) : typeof(GUIPruebas));

		// Salida sits at x -12, left of square 1 at x -8.
		var salida = Obj("Salida", null, true, typeof(MeshRenderer));
		salida.transform.position = new Vector3(-12, 0, -6);
		var casillas = Lista(ultima, i =>
		{
			// Squares snake in rows of nine, and odd rows run backwards: i = 9 gets row 1, column
			// 8, at (8, 0, -4), directly above i = 8.
			int fila = i / 9, col = fila % 2 == 0 ? i % 9 : 8 - i % 9;
			var c = Obj((i + 1).ToString(), null, true, typeof(MeshRenderer));
			c.transform.position = new Vector3(-8 + col * 2, 0, -6 + fila * 2);
			var p = c.AddComponent<posicionesCasilla>();
			p.detectarFichas = tablero;
			p.listaPosiciones = Lista(12, k =>
			{
				var s = Obj("Sitio " + (k + 1), c, true, typeof(BoxCollider));
				// The twelve spots form a 4 by 3 grid, 0.4 apart and 0.5 above the square: k = 5
				// sits at an offset of (-0.2, 0.5, 0).
				s.transform.position = c.transform.position + new Vector3(-0.6f + k % 4 * 0.4f, 0.5f, -0.4f + k / 4 * 0.4f);
				return s;
			});
			return c;
		});
		fichas.casilla = salida;
		fichas.tablero = tablero;
		fichas.malla = new Mesh { name = "Peon" };
		fichas.mallaCabeza = new Mesh { name = "Cabeza" };

		var senal = Obj("Senal");
		var canvasJugador = Obj("CanvasJugador", null, true, typeof(Canvas));
		turno.imagenJugador = Con<Image>("ImagenJugador", canvasJugador);
		turno.nombreJugador = Texto("NombreJugador", "", canvasJugador);
		turno.avatarCamTotal = Obj("AvatarJugador", canvasJugador, true, typeof(MeshRenderer));
		turno.canvasJugador = canvasJugador;

		var camPov = Obj("CamaraPOV").AddComponent<Camera>();
		// The point-of-view camera is above the overhead one at depth 1, and CamaraTablero keeps
		// the default depth.
		camPov.depth = 2;
		camPov.transform.position = new Vector3(0, 10, -15);
		var rotar = camPov.gameObject.AddComponent<Rotar>();
		rotar.casilla = salida;
		rotar.canvasJugador = canvasJugador;
		rotar.camaraPov = tablero;
		var camPicada = Obj("CamaraPicada").AddComponent<Camera>();
		camPicada.depth = 1;
		var camAll = Obj("CamaraTablero").AddComponent<Camera>();
		camAll.transform.position = new Vector3(0, 20, 0);
		// The same camera object goes into all three scripts.
		indicar.camaraPov = seguir.camaraPOV = turno.camaraPov = camPov.gameObject;
		indicar.senal = senal;
		seguir.camaraPicada = camPicada.gameObject;

		var dado = Obj("Dado", null, true, typeof(Rigidbody));
		var camDado = Obj("CamaraDado").AddComponent<Camera>();
		var canvasVerde = Obj("CanvasVerde", null, true, typeof(Canvas));
		var dadoVerde = Imagen("DadoVerde", null, canvasVerde);
		var dadoVerdeGrande = Imagen("DadoVerdeGrande", null, canvasVerde, false);
		dadoVerdeGrande.GetComponent<RectTransform>().sizeDelta = new Vector2(100, 100);
		var textoBebe = Texto("TextoBebe", "¡Bebe!", canvasVerde, false);
		var canvasPausa = Obj("CanvasPausa", null, false, typeof(Canvas));
		var salir = canvasPausa.AddComponent<menuSalir>();
		salir.guiVolver = Texto("Volver", "Volver", canvasPausa).gameObject;
		salir.guiSalir = Texto("SalirPausa", "Salir", canvasPausa).gameObject;
		salir.textoPausa = Texto("TextoPausa", "Pausa", canvasPausa).gameObject;
		salir.guiSi = Texto("Si", "Sí", canvasPausa, false).gameObject;
		salir.guiNo = Texto("No", "No", canvasPausa, false).gameObject;
		salir.textoSalir = Texto("TextoSalir", "¿Salir del juego?", canvasPausa, false).gameObject;
		var canvasFondo = Obj("CanvasFondo", null, true, typeof(Canvas)).GetComponent<Canvas>();
		canvasFondo.worldCamera = camPov;
		var fondo = Con<Image>("Fondo", canvasFondo.gameObject);
		fondo.gameObject.AddComponent<FondoJuego>().fondoJuego = fondo;

		var anular = Obj("AnularMovimiento").AddComponent<anularMovimientoUI>();
		anular.anularAnimacion = Lista(3, i => Obj("Animado " + (i + 1)).AddComponent<Animator>());
		anular.imagenAnular = Con<Image>("ImagenAnular", anular.gameObject).gameObject;

		var camGanador = Obj("CamaraGanador").AddComponent<Camera>();
		// Depth -5 keeps the winner camera underneath; mostrarPruebas2 raises it to 5 on a win.
		camGanador.depth = -5;
		var nombreGanador = Texto("NombreGanador", "");
		var textoCarta = Obj("TextoCarta").AddComponent<TextMesh>();
		// A height of 52 is the one cambiarMedida restores for text of normal size.
		textoCarta.transform.position = new Vector3(0, 52, -0.1f);
		var canvasPruebas = Obj("CanvasPruebas", null, false, typeof(Canvas));
		var completo = Texto("Completo", "Hacer prueba", canvasPruebas).gameObject;
		var completo2 = Texto("Terminar", "Terminar", canvasPruebas, false).gameObject;
		var castigo = Con<Image>("Castigo", canvasPruebas);

		// There are sixteen blue, sixteen red, and twenty-two golden challenges, each with a
		// texture and a text.
		generar.textAzules = Lista(16, i => (Texture)Tex("Reto azul " + (i + 1)));
		generar.textRojos = Lista(16, i => (Texture)Tex("Reto rojo " + (i + 1)));
		generar.textDoradas = Lista(22, i => (Texture)Tex("Reto dorado " + (i + 1)));
		generar.textosAzules = Lista(16, i => "Reto azul " + (i + 1));
		generar.textosRojos = Lista(16, i => "Reto rojo " + (i + 1));
		generar.textosDorados = Lista(22, i => "Reto dorado " + (i + 1));
		// Every square except the last is handed to the challenge generator.
		generar.casilleros = casillas.Take(ultima - 1).ToArray();

		// Golden square 18 becomes casillas[17], the object named "18".
		verdes.casillasQueSeranVerdes = doradas.Select(n => casillas[n - 1]).ToArray();
		verdes.texturasCasillasVerdes = Lista(7, i => (Texture)Tex("Reto verde " + (i + 1)));
		verdes.textosVerdes = Lista(7, i => "Reto verde " + (i + 1));
		verdes.logoVerdeActivado = Lista(7, i => (Texture)Tex("Logo verde " + (i + 1)));
		verdes.fondoVerde = Tex("Fondo verde");
		verdes.objetoTexto = textoCarta.gameObject;
		verdes.GUIVerde = dadoVerde;
		// There are ultima + 1 entries, so square numbers 1 to ultima can index the array
		// directly; mostrarPruebas2 treats -1 as "no green trick".
		verdes.activarVerdesAlCaer = Lista(ultima + 1, i => -1);

		var caras = grande
			? new[] { typeof(cara1), typeof(cara2), typeof(cara3), typeof(cara4), typeof(cara5), typeof(cara6) }
			: new[] { typeof(cara1Valor6), typeof(cara2Valor5), typeof(cara3Valor4), typeof(cara4Valor3), typeof(cara5Valor2), typeof(cara6Valor1) };
		// The i-th face type goes on child "Cara i+1" of Dado, each with Dado as its detector.
		for (int i = 0; i < 6; i++) Campos(Obj("Cara " + (i + 1), dado).AddComponent(caras[i]), new { detector = dado });
		// Property names must equal public field names exactly, so canvasVerde is renamed to
		// canvasVerdes to fit the field.
		Campos(gui, new { camPov, camAll, camPicada, canvasPausa, canvasJugador, canvasVerdes = canvasVerde, camaraPov = camPov.gameObject, detector = dado, senal, canvasFondo });
		Campos(dado.AddComponent(grande ? typeof(dado2) : typeof(dado)), new { camDado });
		Campos(dado.AddComponent(grande ? typeof(movimientoGrande) : typeof(movimiento)), new
		{
			detectarFichas = tablero, liberarCasillas = new GameObject[12], textoBebe = textoBebe.gameObject,
			rawVerde = dadoVerde.gameObject, canvasVerde, rawVerdeGrande = dadoVerdeGrande.gameObject
		});
		Campos(mostrar, new
		{
			objetoDado = dado, malla = new Mesh { name = "Carta" }, texturaDorso = Lista(4, i => (Texture)Tex("Dorso " + (i + 1))),
			textura3d = textoCarta, objetoTexto = textoCarta.gameObject, textoCastigo = "Bebe ", camaraGanador = camGanador.gameObject,
			nombreGanador = nombreGanador.gameObject, canvasJugador, canvasVerde
		});
		Campos(pruebas, new
		{
			listaBotonRojo = Lista(6, i => Spr("Castigo " + i)), casillaNoCambiada = Lista(ultima, i => true), canvasPruebas,
			completo, completo2, castigo, castigoObj = castigo.gameObject
		});
	}

	/// <summary>Sets the inspector fields named as the properties of valores.</summary>
	static void Campos(object script, object valores)
	{
		// GetField(string) finds only public fields; a misspelled name makes it return null, so
		// SetValue then throws NullReferenceException, and a value of the wrong type makes
		// SetValue throw ArgumentException.
		foreach (var p in valores.GetType().GetProperties())
			script.GetType().GetField(p.Name).SetValue(script, p.GetValue(valores));
	}
}
