/*
 * Drives the title and menu scenes, levels 0 and 1, through Sesion text commands. Each test checks
 * the named objects, the static VarPublicas values and the level that loads next. Every test
 * builds a fresh Sesion, which resets the shared statics, then issues its commands in order. Most
 * tests first wait a set time before pressing anything: 9 seconds on the title, 1.1 in the menu. A
 * null from Sesion.Obj is read as the object being absent, and the 'ver' command prints a dump
 * that the tests search.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenusTests
{
	/// <summary>
	/// Reads the Image colour of a named object; the tests use its alpha to tell player rows inside
	/// the current count (0) from those outside it (255).
	/// </summary>
	static Color32 ColorDe(string objeto) => Sesion.Obj(objeto).GetComponent<Image>().color;

	[Fact]
	public void Intro_musica_y_titulo_una_vez_por_sesion()
	{
		var s = new Sesion(0);
		var musica = Sesion.Obj("Musica");
		Assert.Contains("Compania", s.Orden("ver"));
		// After nine seconds the splash has given way to the logo, the start button and the theme
		// music, which is reported as listening.
		var visto = s.Orden("esperar 9", "ver");
		Assert.Contains("Logo: textura Logo", visto);
		Assert.Contains("BotonComenzar", visto);
		Assert.Contains("Musica: suena Tema, escucha", visto);
		Assert.Null(Sesion.Obj("MusicaIntro"));
		s.Orden("pulsar BotonComenzar Comenzar", "esperar 0.1");
		Assert.Equal(1, Application.loadedLevel);
		// Reloading level 0 must go straight to the logo with no splash, and the music object from
		// the first load must still be the only one named Musica.
		Application.LoadLevel(0);
		Assert.Contains("Logo: textura Logo", s.Orden("esperar 0.1", "ver"));
		Assert.Same(musica, Motor.Objetos.Single(o => o.name == "Musica"));
		Application.LoadLevel(2);
		Assert.Contains("Musica: suena Tema, no escucha", s.Orden("esperar 0.1", "ver"));
	}

	[Fact]
	public void Las_instrucciones_pasan_12_paneles_y_se_cierran()
	{
		var s = new Sesion(0);
		// Help opens on panel 1; each loop turn moves from panel i − 1 to panel i and expects the
		// old one gone, up to panel 12.
		s.Orden("esperar 9", "pulsar BotonAyuda OnClick");
		for (int i = 2; i <= 12; i++)
		{
			s.Orden("pulsar BotonSiguiente OnClick");
			Assert.NotNull(Sesion.Obj("Ayuda " + i));
			Assert.Null(Sesion.Obj("Ayuda " + (i - 1)));
		}
		// After panel 12 come Vista 3 and Vista 4; one more press closes the whole help panel and
		// shows Publicidad with the logo behind it.
		Assert.NotNull(Sesion.Obj("Vista 3"));
		s.Orden("pulsar BotonSiguiente OnClick");
		Assert.NotNull(Sesion.Obj("Vista 4"));
		s.Orden("pulsar BotonSiguiente OnClick");
		Assert.Null(Sesion.Obj("PanelInstrucciones"));
		Assert.NotNull(Sesion.Obj("Publicidad"));
		Assert.Contains("Logo: textura Logo", s.Orden("ver"));
		Assert.Equal(0, Motor.Errores);
	}

	[Fact]
	public void El_numero_de_jugadores_va_de_2_a_12_y_la_etiqueta_lo_sigue()
	{
		var s = new Sesion(1);
		s.Orden("esperar 1.1", "pulsar Menu sumarNumero", "esperar 0.1");
		Assert.Equal(3, VarPublicas.num);
		Assert.Contains("NumeroJugadores: \"3\"", s.Orden("ver"));
		Assert.Equal(0, ColorDe("Jugador 3").a);
		Assert.NotNull(Sesion.Obj("Nombre 3"));
		// The expected scrollbar values, 0.9 at three players here and 0 at twelve in the next
		// test, both fit 1 − (n − 2) / 10.
		Assert.Equal(0.9f, Sesion.Obj("BarraScroll").GetComponent<Scrollbar>().value, 3);
		s.Orden("pulsar Menu restarNumero");
		Assert.Equal(255, ColorDe("Jugador 3").a);
		Assert.Null(Sesion.Obj("Nombre 3"));
		Assert.Equal(2, VarPublicas.num);
	}

	[Fact]
	public void Los_limites_2_y_12_no_cambian_nada()
	{
		var s = new Sesion(1);
		s.Orden("esperar 1.1", "pulsar Menu restarNumero");
		Assert.Equal(2, VarPublicas.num);
		Assert.Equal(0, ColorDe("Jugador 2").a);
		// Eleven presses from 2 would reach 13, but the count must stop at 12, with all twelve
		// rows at alpha 0 and no errors logged.
		for (int i = 0; i < 11; i++) s.Orden("pulsar Menu sumarNumero");
		Assert.Equal(12, VarPublicas.num);
		Assert.True(Enumerable.Range(1, 12).All(i => ColorDe("Jugador " + i).a == 0));
		Assert.Equal(0f, Sesion.Obj("BarraScroll").GetComponent<Scrollbar>().value, 3);
		Assert.Equal(0, Motor.Errores);
	}

	[Fact]
	public void Los_nombres_escritos_se_guardan_y_el_vacio_vuelve_al_de_defecto()
	{
		var s = new Sesion(1);
		// The name typed in field 1 shows in the editor; field 2 is written with no text and must
		// show its default name instead.
		s.Orden("esperar 1.1", "escribir Nombre 1 Ana", "pulsar Menu botonAvatar", "pulsar Menu NombreJugador1");
		Assert.Contains("NombreEditado: \"Ana\"", s.Orden("ver"));
		s.Orden("pulsar Menu botonAvatarOK", "escribir Nombre 2", "pulsar Menu botonAvatar", "pulsar Menu NombreJugador2");
		Assert.Contains("NombreEditado: \"Frederich\"", s.Orden("ver"));
		s.Orden("pulsar Menu botonAvatarOK", "deslizar SliderComenzar 1", "esperar 0.1");
		Assert.Equal(new object[] { "Ana", "Frederich" }, new[] { VarPublicas.listaNombres[0], VarPublicas.listaNombres[1] });
	}

	[Fact]
	public void RestaurarNombres_devuelve_los_de_defecto()
	{
		var s = new Sesion(1);
		VarPublicas.listaNombres[0] = "Ana";
		s.Orden("esperar 1.1", "pulsar Menu RestaurarNombres");
		Assert.Equal("Tom", VarPublicas.listaNombres[0]);
	}

	[Fact]
	public void El_color_del_deslizador_se_guarda_para_ese_jugador()
	{
		var s = new Sesion(1);
		// Player 2 is selected before the colour picker opens, so slider value 383 lands on row 2
		// as 127,255,0 while row 1 keeps the 0,255,0 that Sesion stores.
		s.Orden("esperar 1.1", "pulsar Menu NombreJugador2", "pulsar Menu botonColor", "deslizar SliderColor 383", "pulsar Menu botonColorOK");
		Assert.Equal("127,255,0,255", ColorDe("Color 2").ToString());
		Assert.Null(Sesion.Obj("PanelAvatar"));
		Assert.Equal("0,255,0,255", ColorDe("Color 1").ToString());
		s.Orden("pulsar Menu NombreJugador1", "pulsar Menu NombreJugador2");
		Assert.Equal(383, Sesion.Script<menuPpal>().sliderColor.value);
		s.Orden("deslizar SliderComenzar 1", "esperar 0.1");
		Assert.Equal("127,255,0,255", VarPublicas.colorGuardado[1].ToString());
	}

	/// <summary>
	/// Each case slides SliderColor to a value and reads the sample swatch; 0 to 1400 cover the six
	/// segments, and 255.5 falls between two segments, where the swatch is expected to stay at
	/// 0,255,0.
	/// </summary>
	[Theory]
	[InlineData(0, "255,0,0,255")]
	[InlineData(383, "127,255,0,255")]
	[InlineData(600, "0,255,89,255")]
	[InlineData(900, "0,121,255,255")]
	[InlineData(1100, "79,0,255,255")]
	[InlineData(1400, "255,0,131,255")]
	[InlineData(255.5f, "0,255,0,255")]
	public void CambioColor_recorre_seis_tramos_y_entre_tramos_no_cambia(float valor, string esperado)
	{
		var s = new Sesion(1);
		// The invariant culture makes the command carry a dot, never a decimal comma.
		s.Orden("esperar 1.1", "pulsar Menu botonColor", "deslizar SliderColor " + valor.ToString(System.Globalization.CultureInfo.InvariantCulture));
		Assert.Equal(esperado, ColorDe("MuestraColor").ToString());
	}

	[Fact]
	public void Un_avatar_de_la_lista_y_una_foto_se_asignan()
	{
		var s = new Sesion(1);
		// Choosing Avatar 4 disables button index 4 and leaves 14 others active; after OK, player
		// 1 shows the texture named Avatar 5.
		s.Orden("esperar 1.1", "pulsar Menu NombreJugador1", "pulsar Menu botonAvatar", "pulsar Menu Avatar 4");
		var botones = Sesion.Script<cogerAvatarActual>().desactivarAvatar;
		Assert.False(botones[4].interactable);
		Assert.Equal(14, botones.Count(b => b.interactable));
		// Player 2 then opens the camera: the live view is 1280 by 720, and once a photo is taken
		// and assigned the frame is a 675 by 675 square.
		s.Orden("pulsar Menu BotonAsignarAvatar", "pulsar Menu NombreJugador2", "pulsar Menu Camara");
		Assert.Contains("VistaCamara: textura cámara", s.Orden("ver"));
		Assert.Equal(new Vector2(1280, 720).ToString(), Sesion.Obj("BotonFoto").GetComponent<RectTransform>().sizeDelta.ToString());
		s.Orden("pulsar Menu HacerFoto", "pulsar Menu BotonAsignarAvatar", "esperar 0.1");
		Assert.Equal(new Vector2(675, 675).ToString(), Sesion.Obj("MarcoFoto").GetComponent<RectTransform>().sizeDelta.ToString());
		var visto = s.Orden("pulsar Menu botonAvatarOK", "ver");
		Assert.Null(Sesion.Obj("PanelColor"));
		Assert.Contains("Avatar 1: textura Avatar 5", visto);
		Assert.Contains("Avatar 2: textura cámara", visto);
	}

	[Fact]
	public void El_tablero_elegido_arranca_con_los_datos_de_los_jugadores()
	{
		var s = new Sesion(1);
		// The board buttons are pressed large, small, large, and the last press counts: the game
		// loads level 3, while a session that presses none loads level 2.
		s.Orden("esperar 1.1", "pulsar Menu botonTableroGrande", "pulsar Menu botonTableroPequeno", "pulsar Menu botonTableroGrande");
		s.Orden("escribir Nombre 2 Eva", "deslizar SliderComenzar 1", "esperar 0.1");
		Assert.Equal(3, Application.loadedLevel);
		Assert.Equal("Eva", VarPublicas.listaNombres[1]);
		Assert.Equal("Avatar 2", VarPublicas.listaAvatares[1].name);
		Assert.Contains("Ficha Eva: casilla Salida", s.Orden("ver"));
		var p = new Sesion(1);
		p.Orden("esperar 1.1", "deslizar SliderComenzar 1", "esperar 0.1");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void La_foto_de_la_camara_va_aparte_de_la_lista_de_avatares()
	{
		var s = new Sesion(1);
		s.Orden("esperar 1.1", "pulsar Menu NombreJugador1", "pulsar Menu Camara", "pulsar Menu HacerFoto", "pulsar Menu BotonAsignarAvatar");
		var avatar = Sesion.Script<cogerAvatarActual>();
		s.Orden("pulsar Menu Camara");
		Assert.False(((WebCamTexture)avatar.listaAvataresJugadores[0].texture).isPlaying);
		s.Orden("pulsar Menu HacerFoto", "pulsar Menu BotonAsignarAvatar");
		// The second photo is the one kept: after the game starts it sits in listaAvataresCam[0],
		// while listaAvatares[0] is still Sesion's 5 by 5 placeholder.
		var foto = avatar.webcamTexture[0];
		s.Orden("deslizar SliderComenzar 1", "esperar 0.1");
		Assert.Same(foto, VarPublicas.listaAvataresCam[0]);
		Assert.Equal(5, VarPublicas.listaAvatares[0].width);
		Assert.Equal("Avatar 2", VarPublicas.listaAvatares[1].name);
		Assert.Equal(0, Motor.Errores);
	}
}
