/*
 * Plays the board scenes, level 2 for the small board and level 3 for the large, through Sesion
 * commands. The tests check pieces, squares, cards, cameras and the pause menu. Tablero skips the
 * intro with a key press and Turno plays one whole turn, so most tests are a fixed list of die
 * results that alternate between players. Square numbers start at 1 while card arrays start at 0,
 * so square n reads index n − 1. State is read from named objects, the 'ver' dump and the public
 * fields of the board scripts.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PartidasTests
{
	/// <summary>A board session past the intro orbit.</summary>
	static Sesion Tablero(int nivel, int jugadores = 2)
	{
		var s = new Sesion(nivel, jugadores);
		s.Orden("esperar 1", "tecla");
		return s;
	}

	/// <summary>One turn: roll, the die rests on n, the card shows, then the button given.</summary>
	static string Turno(Sesion s, int n, string boton = "Terminar") =>
		s.Orden("pulsar Tablero Dado", "dado " + n, "esperar 8", "pulsar Tablero " + boton, "esperar 0.1");

	/// <summary>
	/// Reads the text of a named UI Text, such as the current player's name label.
	/// </summary>
	static string Nombre(string objeto) => Sesion.Obj(objeto).GetComponent<Text>().text;

	/// <summary>
	/// Finds the dump line of the named piece and returns its sixth space-separated field, the
	/// square it stands on; First throws if no such line exists, and a name containing a space
	/// would shift the field.
	/// </summary>
	static string Casilla(Sesion s, string jugador) =>
		s.Orden("ver").Split('\n').First(l => l.Contains("Ficha " + jugador + ":")).Split(' ')[5];

	[Theory]
	[InlineData(2, 4)]
	[InlineData(3, 5)]
	public void Un_turno_mueve_la_ficha_muestra_su_carta_y_pasa_al_siguiente(int nivel, int tirada)
	{
		// Before the key press the intro is still running: the player canvas is hidden and
		// ImagenAnular is up; the background colour is saved to check that the turn change alters
		// it.
		var s = new Sesion(nivel);
		s.Orden("esperar 1");
		Assert.Null(Sesion.Obj("CanvasJugador"));
		Assert.NotNull(Sesion.Obj("ImagenAnular"));
		var fondo = Sesion.Obj("Fondo").GetComponent<Image>().color;
		s.Orden("tecla");
		Assert.Equal("Tom", Nombre("NombreJugador"));
		var salida = s.Orden("pulsar Tablero Dado", "dado " + tirada, "esperar 8");
		Assert.Contains("Casilla " + tirada, salida);
		Assert.Equal(tirada.ToString(), Casilla(s, "Tom"));
		var cartas = Sesion.Script<generarPruebas>();
		Assert.Equal(cartas.todosTextosJuntos[tirada - 1], Sesion.Obj("TextoCarta").GetComponent<TextMesh>().text);
		Assert.NotNull(Sesion.Obj("Terminar"));
		// Ending the turn passes to the second player, clears the card and ImagenAnular, and puts
		// Senal 1.2 above that player's piece.
		s.Orden("pulsar Tablero Terminar", "esperar 0.1");
		Assert.Equal("Frederich", Nombre("NombreJugador"));
		Assert.Null(Sesion.Obj("cartaReto"));
		Assert.Null(Sesion.Obj("ImagenAnular"));
		Assert.NotEqual(fondo, Sesion.Obj("Fondo").GetComponent<Image>().color);
		var senal = Sesion.Obj("Senal").transform.position - Sesion.Obj("Frederich").transform.position;
		Assert.Equal(new Vector3(0, 1.2f, 0), senal);
		Assert.Equal(0, Motor.Errores);
	}

	[Fact]
	public void La_casilla_37_gana_y_una_tecla_vuelve_al_titulo()
	{
		// Two players alternate 6 and 1: after twelve turns the first stands on 6 × 6 = 36, and
		// the roll of 1 takes it to 37, the winning square of the small board.
		var s = Tablero(2);
		foreach (var n in new[] { 6, 1, 6, 1, 6, 1, 6, 1, 6, 1, 6, 1 }) Turno(s, n);
		var salida = s.Orden("pulsar Tablero Dado", "dado 1", "esperar 6");
		Assert.Contains("HAS GANADO, jugador! Tom", salida);
		Assert.Equal("Tom", Nombre("NombreGanador"));
		Assert.Contains("Cámara arriba: CamaraGanador", s.Orden("ver"));
		s.Orden("tecla", "esperar 0.1");
		Assert.Equal(0, Application.loadedLevel);
	}

	/// <summary>
	/// The printed sum may pass the goal, and the piece bounces back by the excess; the numbers fit
	/// a goal of 37 on the small board and 53 on the large: 36 + 4 = 40 ends on 37 − 3 = 34, 30 + 2
	/// + 6 = 38 ends on 36, and 9 × 6 = 54 ends on 52.
	/// </summary>
	[Theory]
	[InlineData(2, new[] { 6, 6, 6, 6, 6, 6, 4 }, "40", "34")]
	[InlineData(2, new[] { 6, 6, 6, 6, 6, 2, 6 }, "38", "36")]
	[InlineData(3, new[] { 6, 6, 6, 6, 6, 6, 6, 6, 6 }, "54", "52")]
	public void Pasar_de_la_ultima_casilla_rebota_hacia_atras(int nivel, int[] tiradas, string suma, string final)
	{
		var s = Tablero(nivel);
		string salida = "";
		// Each roll of the first player is followed by a 1 for the second, so only the first
		// player's path is checked.
		foreach (var n in tiradas) { salida = Turno(s, n); Turno(s, 1); }
		Assert.Contains("Casilla " + suma, salida);
		Assert.Equal(final, Casilla(s, "Tom"));
		Assert.Equal(0, Motor.Errores);
	}

	[Theory]
	[InlineData(2)]
	[InlineData(3)]
	public void La_ficha_toma_el_primer_sitio_libre_y_libera_el_suyo_al_irse(int nivel)
	{
		// Three players: the first and third both land on square 4 and take slots 0 and 1, where
		// false in estadoPosiciones means taken.
		var s = Tablero(nivel, 3);
		Turno(s, 4);
		Turno(s, 2);
		Turno(s, 4);
		var cuatro = Sesion.Obj("4").GetComponent<posicionesCasilla>();
		Assert.Equal(new[] { false, false, true }, cuatro.estadoPosiciones.Take(3));
		var sitio2 = cuatro.listaPosiciones[1].transform.position;
		var ficha2 = Sesion.Obj("Barton").transform.position;
		Assert.Equal(sitio2.x, ficha2.x, 3);
		Assert.Equal(sitio2.z, ficha2.z, 3);
		// The first player's move 4 → 5 frees slot 0 there; then the second player's move 2 → 4
		// takes that freed slot 0, and the third player's move 4 → 5 frees slot 1.
		Turno(s, 1);
		Assert.Equal(new[] { true, false, true }, cuatro.estadoPosiciones.Take(3));
		Assert.False(Sesion.Obj("5").GetComponent<posicionesCasilla>().estadoPosiciones[0]);
		Turno(s, 2);
		Turno(s, 1);
		Assert.Equal(new[] { false, true, true }, cuatro.estadoPosiciones.Take(3));
	}

	/// <summary>
	/// Small board: 36 squares, 26 blue or red and 10 golden; large board: 52, 32 and 20.
	/// Non-golden squares alternate starting with blue, no texture name repeats, and each square
	/// object, named by its number, shows the same name as its card text.
	/// </summary>
	[Theory]
	[InlineData(2, 36, 26, new[] { 18, 21, 24, 26, 28, 29, 31, 32, 34, 35 })]
	[InlineData(3, 52, 32, new[] { 15, 18, 20, 23, 25, 27, 30, 32, 34, 36, 37, 38, 40, 41, 43, 44, 45, 47, 48, 52 })]
	public void Las_cartas_alternan_azul_y_roja_con_doradas_y_ninguna_se_repite(int nivel, int total, int normales, int[] doradas)
	{
		new Sesion(nivel).Orden("esperar 0.1");
		var g = Sesion.Script<generarPruebas>();
		var nombres = Enumerable.Range(0, total).Select(i => ((Texture)g.todasCasillas[i]).name).ToList();
		Assert.Equal(total, nombres.Distinct().Count());
		var comunes = Enumerable.Range(1, total).Where(c => !doradas.Contains(c)).ToList();
		Assert.Equal(normales, comunes.Count);
		for (int k = 0; k < comunes.Count; k++)
			Assert.StartsWith(k % 2 == 0 ? "Reto azul" : "Reto rojo", nombres[comunes[k] - 1]);
		Assert.All(doradas, c => Assert.StartsWith("Reto dorado", nombres[c - 1]));
		for (int c = 1; c <= total; c++)
		{
			Assert.Equal(nombres[c - 1], g.todosTextosJuntos[c - 1]);
			Assert.Equal(nombres[c - 1], Sesion.Obj(c.ToString()).renderer.material.mainTexture.name);
		}
	}

	[Fact]
	public void La_casilla_dorada_ofrece_castigo_hasta_que_se_vuelve_verde()
	{
		var s = Tablero(2);
		// Both players roll 6 twice, so the first player's roll of 6 reaches 18, a golden square
		// that offers Completo and Castigo instead of Terminar.
		foreach (var n in new[] { 6, 6 }) { Turno(s, n); Turno(s, 6); }
		s.Orden("pulsar Tablero Dado", "dado 6", "esperar 8");
		Assert.NotNull(Sesion.Obj("Completo"));
		Assert.NotNull(Sesion.Obj("Castigo"));
		Assert.Null(Sesion.Obj("Terminar"));
		// Seeding the generator fixes which green variant the square gets.
		UnityEngine.Random.Generador = new System.Random(1);
		s.Orden("pulsar Tablero HacesPrueba", "esperar 0.1");
		var verdes = Sesion.Script<casillasVerdes>();
		int variante = verdes.activarVerdesAlCaer[18];
		Assert.InRange(variante, 0, 6);
		Assert.Equal("Reto verde " + (variante + 1), Sesion.Obj("18").renderer.material.mainTexture.name);
		Assert.Equal("Reto verde " + (variante + 1), Sesion.Script<generarPruebas>().todosTextosJuntos[17]);

		// The second player also lands on 18, now green: it gives a card with Terminar and no
		// Castigo, and after it ends the green die shows the same variant, which is also stored in
		// xFinal.
		s.Orden("pulsar Tablero Dado", "dado 6", "esperar 8");
		Assert.Equal("Reto verde " + (variante + 1), Sesion.Obj("TextoCarta").GetComponent<TextMesh>().text);
		Assert.NotNull(Sesion.Obj("Terminar"));
		Assert.Null(Sesion.Obj("Castigo"));
		Assert.Contains("DadoVerde: textura Logo verde " + (variante + 1), s.Orden("pulsar Tablero Terminar", "esperar 0.1", "ver"));
		Assert.Equal(verdes.xFinal, variante);
		// Rolling the variant number brings up TextoBebe and the large green die after 3.7
		// seconds; three seconds later the text is gone.
		s.Orden("pulsar Tablero Dado", "dado " + variante, "esperar 3.7");
		Assert.NotNull(Sesion.Obj("TextoBebe"));
		Assert.Contains("DadoVerdeGrande: textura Logo verde " + (variante + 1), s.Orden("ver"));
		s.Orden("esperar 3");
		Assert.Null(Sesion.Obj("TextoBebe"));
		Assert.Equal(0, Motor.Errores);
	}

	[Fact]
	public void El_castigo_cuenta_tragos_hasta_cinco()
	{
		var s = Tablero(3);
		// Large board: the first player goes 5, 10, 15, and the roll of 3 lands on 18, golden
		// there too.
		Turno(s, 5);
		Turno(s, 1);
		foreach (var n in new[] { 5, 5 }) { Turno(s, n); Turno(s, 1); }
		s.Orden("pulsar Tablero Dado", "dado 3", "esperar 8", "pulsar Tablero Castigo", "esperar 0.1");
		var texto = Sesion.Obj("TextoCarta").GetComponent<TextMesh>();
		Assert.Equal("Bebe 1 trago", texto.text);
		Assert.NotNull(Sesion.Obj("Terminar"));
		// Each Castigo press adds one drink, but seven presses in all still read 5, so the count
		// stops at five.
		s.Orden("pulsar Tablero Castigo", "esperar 0.1");
		Assert.Equal("Bebe 2 tragos", texto.text);
		for (int i = 0; i < 5; i++) s.Orden("pulsar Tablero Castigo", "esperar 0.1");
		Assert.Equal("Bebe 5 tragos", texto.text);
	}

	[Fact]
	public void El_turno_vuelve_al_primero_despues_del_ultimo()
	{
		var s = Tablero(2, 3);
		Assert.Equal("Tom", Nombre("NombreJugador"));
		Turno(s, 1);
		Turno(s, 2);
		Assert.Equal("Barton", Nombre("NombreJugador"));
		Turno(s, 3);
		Assert.Equal("Tom", Nombre("NombreJugador"));
		// After three turns with three players the counter is back to 0; head marker 0 is scaled
		// to 2 by 2.2, larger than the 1.4 by 1.6 of marker 2.
		Assert.Equal(0, Sesion.Script<indicarJugador>().cont);
		Assert.Equal(new Vector3(2, 0.05f, 2.2f), ((GameObject)Sesion.Script<posicionarFichas>().fichasCabeza[0]).transform.localScale);
		Assert.Equal(new Vector3(1.4f, 0.05f, 1.6f), ((GameObject)Sesion.Script<posicionarFichas>().fichasCabeza[2]).transform.localScale);
	}

	[Fact]
	public void Se_coloca_una_ficha_por_jugador_de_2_a_12()
	{
		// Each count from 2 to 12 gets a new session, with one piece per player named from
		// listaNombres in order, each piece at its own position and with x between -14 and -10.
		for (int n = 2; n <= 12; n++)
		{
			new Sesion(2, n).Orden("esperar 0.1");
			var fichas = Sesion.Script<posicionarFichas>().fichas;
			Assert.Equal(n, fichas.Count);
			var posiciones = Enumerable.Range(0, n).Select(i => (GameObject)fichas[i]).ToList();
			Assert.Equal(Enumerable.Range(0, n).Select(i => VarPublicas.listaNombres[i]), posiciones.Select(f => (object)f.name));
			Assert.Equal(n, posiciones.Select(f => f.transform.position.ToString()).Distinct().Count());
			Assert.All(posiciones, f => Assert.InRange(f.transform.position.x, -14f, -10f));
		}
	}
}

/// <summary>
/// Checks the board's camera cycle and the pause menu on both boards.
/// </summary>
public class VistasYPausaTests
{
	static float Profundidad(string camara) => Sesion.Obj(camara).GetComponent<Camera>().depth;

	[Theory]
	[InlineData(2)]
	[InlineData(3)]
	public void Camara_cicla_pov_cenital_tablero_y_vuelve(int nivel)
	{
		// The picada camera starts 3 above the first piece; each Camara press moves from POV to
		// picada, then to tablero, then back to POV.
		var s = new Sesion(nivel);
		s.Orden("esperar 1", "tecla", "esperar 0.1");
		var cabeza = (GameObject)Sesion.Script<posicionarFichas>().fichasCabeza[1];
		var ficha = Sesion.Obj("Tom").transform.position;
		Assert.Equal(ficha.y + 3, Sesion.Obj("CamaraPicada").transform.position.y, 3);
		var fondo = Sesion.Obj("CanvasFondo").GetComponent<Canvas>();
		Assert.Contains("Cámara arriba: CamaraPicada", s.Orden("pulsar Tablero Camara", "ver"));
		// In the picada view the head marker lies flat and Senal is hidden; in the tablero view
		// the marker tilts to 50 degrees and Senal returns, and the background canvas follows the
		// active camera.
		Assert.Equal(0, cabeza.transform.eulerAngles.x);
		Assert.Null(Sesion.Obj("Senal"));
		Assert.Equal("CamaraPicada", fondo.worldCamera.gameObject.name);
		Assert.Contains("Cámara arriba: CamaraTablero", s.Orden("pulsar Tablero Camara", "ver"));
		Assert.Equal(50, cabeza.transform.eulerAngles.x);
		Assert.NotNull(Sesion.Obj("Senal"));
		Assert.Contains("Cámara arriba: CamaraPOV", s.Orden("pulsar Tablero Camara", "ver"));
		Assert.Equal(new[] { 2f, 1f, 0f }, new[] { Profundidad("CamaraPOV"), Profundidad("CamaraPicada"), Profundidad("CamaraTablero") });
		Assert.Equal("CamaraPOV", fondo.worldCamera.gameObject.name);
	}

	[Fact]
	public void Pausa_volver_y_los_botones_de_salir()
	{
		// With three players, leaving through Atras can be seen to reset the count to 2 and clear
		// the large-board flag.
		var s = new Sesion(2, 3);
		s.Orden("esperar 1", "tecla", "pulsar Tablero Pausa", "esperar 0.1");
		Assert.NotNull(Sesion.Obj("CanvasPausa"));
		Assert.Null(Sesion.Obj("CanvasJugador"));
		s.Orden("pulsar Tablero Volver", "esperar 0.1");
		Assert.Null(Sesion.Obj("CanvasPausa"));
		Assert.NotNull(Sesion.Obj("CanvasJugador"));
		// BotonSalir swaps the pause text for the exit prompt, and Cancelar swaps them back.
		s.Orden("pulsar Tablero Pausa", "pulsar CanvasPausa BotonSalir");
		Assert.NotNull(Sesion.Obj("TextoSalir"));
		Assert.Null(Sesion.Obj("TextoPausa"));
		s.Orden("pulsar CanvasPausa Cancelar");
		Assert.Null(Sesion.Obj("TextoSalir"));
		Assert.NotNull(Sesion.Obj("TextoPausa"));
		var salida = s.Orden("pulsar CanvasPausa Face");
		Assert.Contains("Abrir fb://page/", salida);
		Assert.Contains("Abrir https://", salida);
		s.Orden("pulsar CanvasPausa Atras", "esperar 0.1");
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal(2, VarPublicas.num);
		Assert.False(VarPublicas.tableroGrande);

		s = new Sesion(3);
		s.Orden("esperar 1", "tecla", "pulsar Tablero Pausa", "pulsar Tablero Salir", "esperar 0.1");
		Assert.Equal(0, Application.loadedLevel);
		Assert.False(VarPublicas.tableroGrande);
		// This session opens pause without skipping the intro, and SalirApp ends the program
		// within five seconds.
		s = new Sesion(2);
		s.Orden("pulsar Tablero Pausa", "pulsar CanvasPausa SalirApp", "esperar 5");
		Assert.True(Motor.Terminado);
	}
}
