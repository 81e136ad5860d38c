// The host's commands: esperar, tecla, pulsar, deslizar, escribir, dado, ver.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public class Anfitrion
{
	/// <summary>
	/// The die face object that Dado last sent OnTriggerEnter; it stays null until the first dado
	/// command, and the next Dado sends it OnTriggerExit before the new face enters.
	/// </summary>
	GameObject caraAbajo;
	/// <summary>
	/// Starting at NaN makes the first comparison in Cablear fail even when the slider already
	/// reads a value, so the wired colour change runs once when the slider is first found.
	/// </summary>
	float valorColor = float.NaN;

	/// <summary>
	/// ConstruirNivel is set before CargarNivel so that loading the level builds its objects
	/// through Niveles.Construir.
	/// </summary>
	public Anfitrion(int nivel)
	{
		Motor.ConstruirNivel = Niveles.Construir;
		// Started on the large board, as the menu's choice would have set it.
		if (nivel == 3) VarPublicas.tableroGrande = true;
		Motor.CargarNivel(nivel);
	}

	public void Orden(string linea)
	{
		// Splitting into at most two parts keeps the rest of the line whole, spaces included:
		// "pulsar BotonComenzar OnClick" gives "pulsar" and "BotonComenzar OnClick".
		var partes = linea.Trim().Split(' ', 2);
		string resto = partes.Length > 1 ? partes[1] : "";
		switch (partes[0])
		{
			case "esperar":
				// Turns seconds into a frame count: at a deltaTime of 0.02, "esperar 1" runs 50
				// frames, and "esperar 0" or a negative value runs none. The loop stops early once
				// Motor.Terminado is set.
				for (int i = (int)Math.Round(Numero(resto) / Time.deltaTime); i > 0 && !Motor.Terminado; i--) Motor.Frame();
				break;
			case "tecla":
				// An empty key name is passed as null, and one frame then runs with that input.
				Input.Pulsar(resto == "" ? null : resto);
				Motor.Frame();
				break;
			case "pulsar": Pulsar(resto); break;
			case "deslizar":
			{
				var (o, v) = Objeto(resto);
				// A Slider is tried first, then a Scrollbar; the value is the text after the
				// object's name.
				if (o?.GetComponent<Slider>() is Slider s) s.value = Numero(v);
				else if (o?.GetComponent<Scrollbar>() is Scrollbar b) b.value = Numero(v);
				else Motor.Escribir("No hay deslizador: " + resto);
				break;
			}
			case "escribir":
			{
				var (o, texto) = Objeto(resto);
				if (o?.GetComponent<Text>() is Text t) t.text = texto;
				else Motor.Escribir("No hay campo de texto: " + resto);
				break;
			}
			// The cast truncates, so "dado 3.7" asks for face 3.
			case "dado": Dado((int)Numero(resto)); break;
			case "ver": Ver(); break;
			// A blank line runs nothing, but it still reaches Cablear below.
			case "": break;
			default: Motor.Escribir("Orden desconocida: " + partes[0]); break;
		}
		// Runs after every command, unknown ones included, so a slider moved by "deslizar" fires
		// its wired change in the same call.
		Cablear();
	}

	/// <summary>
	/// The invariant culture makes "0.5" parse with a dot on any machine; text that is not a number
	/// throws FormatException, which nothing here catches.
	/// </summary>
	static float Numero(string s) => float.Parse(s.Trim(), CultureInfo.InvariantCulture);

	/// <summary>The colour slider's change calls CambioColor, as the scene wires it; only commands change it.</summary>
	void Cablear()
	{
		var s = GameObject.Find("SliderColor")?.GetComponent<Slider>();
		// Nothing happens when the slider is absent or its value matches the one last seen.
		if (s == null || s.value == valorColor) return;
		valorColor = s.value;
		// Niveles registers this key in the same level that creates SliderColor.
		Niveles.Cableado["SliderColor"]();
	}

	/// <summary>The active object whose name is the longest start of the text, and what follows it.</summary>
	static (GameObject, string) Objeto(string texto)
	{
		// Matches an exact name or a name followed by a space, and the longest name wins: with
		// objects "Ayuda" and "Ayuda 1", the text "Ayuda 1 x" picks "Ayuda 1". Among equal lengths
		// the sort is stable, so the first in Motor.Objetos order is kept.
		var o = Motor.Objetos.Where(x => texto == x.name || texto.StartsWith(x.name + " ")).OrderByDescending(x => x.name.Length).FirstOrDefault();
		// With no match, the whole text comes back as the rest so the callers can print it.
		return (o, o == null ? texto : texto.Substring(o.name.Length).Trim());
	}

	/// <summary>A UI button's click, as Unity's OnClick wiring does.</summary>
	void Pulsar(string resto)
	{
		var (o, r) = Objeto(resto);
		var p = r.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (o == null || p.Length == 0) { Motor.Escribir("No hay botón: " + resto); return; }
		// A wired entry such as "BotonAyuda.OnClick" is used before any reflection lookup.
		if (Niveles.Cableado.TryGetValue(o.name + "." + p[0], out var accion)) { accion(); return; }
		foreach (var c in o.GetComponents(typeof(MonoBehaviour)))
		{
			// GetMethods lists only public methods; the first one with this name and the same
			// number of parameters as the remaining words is chosen.
			var m = c.GetType().GetMethods().FirstOrDefault(x => x.Name == p[0] && x.GetParameters().Length == p.Length - 1);
			if (m == null) continue;
			// Each extra word is parsed as an int argument. Exceptions raised inside the method
			// arrive wrapped in TargetInvocationException and are unwrapped for Motor.Fallo with a
			// "Class.Method" label.
			try { m.Invoke(c, p.Skip(1).Select(x => (object)int.Parse(x)).ToArray()); }
			catch (TargetInvocationException e) { Motor.Fallo(e.InnerException, c.GetType().Name + "." + p[0]); }
			// Returns after the first component that has the method, whether or not the call
			// threw.
			return;
		}
		Motor.Escribir("No hay método " + p[0] + " en " + o.name);
	}

	/// <summary>The die comes to rest showing n: the face that was down leaves the table, the new one touches it.</summary>
	void Dado(int n)
	{
		// A face is any object with a component whose public field "numero" holds n; "dado 6"
		// picks the object whose field reads 6.
		var cara = Motor.Objetos.FirstOrDefault(o => o.GetComponents(typeof(Component)).Any(c => c.GetType().GetField("numero")?.GetValue(c) is int v && v == n));
		if (cara == null) { Motor.Escribir("No hay dado"); return; }
		// Exit comes before enter; repeating the same number sends that face an exit and then an
		// enter.
		if (caraAbajo != null) Motor.Enviar(caraAbajo, "OnTriggerExit");
		Motor.Enviar(cara, "OnTriggerEnter");
		caraAbajo = cara;
	}

	void Ver()
	{
		Motor.Escribir("Nivel " + Application.loadedLevel);
		foreach (var o in Motor.Objetos)
		{
			// Objects whose components all describe as null are left out of the listing.
			string v = string.Join(", ", o.GetComponents(typeof(Component)).Select(Valor).Where(x => x != null));
			if (v != "") Motor.Escribir("  " + o.name + ": " + v);
		}
		// The camera with the highest depth is reported as the top one; on the board, CamaraPOV
		// (2) beats CamaraPicada (1) unless another camera's depth has been raised.
		var cam = Motor.Objetos.Select(o => o.camera).Where(c => c != null).OrderByDescending(c => c.depth).FirstOrDefault();
		if (cam != null) Motor.Escribir("  Cámara arriba: " + cam.gameObject.name);
		var fichas = Motor.Objetos.Select(o => o.GetComponent<posicionarFichas>()).FirstOrDefault(f => f != null)?.fichas;
		// Candidate squares are every object with posicionesCasilla, plus Salida.
		var casillas = Motor.Objetos.Where(o => o.GetComponent<posicionesCasilla>() != null || o.name == "Salida").ToList();
		for (int i = 0; fichas != null && i < fichas.Count; i++)
		{
			var f = ((GameObject)fichas[i]).transform.position;
			// Each token is reported at the nearest square by horizontal distance.
			var c = casillas.OrderBy(x => Distancia(x.transform.position, f)).First();
			Motor.Escribir("  Ficha " + ((GameObject)fichas[i]).name + ": casilla " + c.name + " " + f);
		}
	}

	/// <summary>
	/// Squared distance on x and z only, with height ignored; the square root is not needed for
	/// ordering. From (0,0,0) to (3,5,4) it gives 9 + 16 = 25.
	/// </summary>
	static float Distancia(Vector3 a, Vector3 b) => (a.x - b.x) * (a.x - b.x) + (a.z - b.z) * (a.z - b.z);

	/// <summary>
	/// Null means "nothing to show", which Ver filters out; a TextMesh with empty text falls
	/// through to null, and colours print as 0–255 channels through Color32.
	/// </summary>
	static string Valor(Component c) => c switch
	{
		Text t => "\"" + t.text + "\"",
		TextMesh t when t.text != "" => "\"" + t.text + "\"",
		Image i => "color " + (Color32)i.color + (i.sprite != null ? " " + i.sprite.name : ""),
		RawImage r => r.enabled ? "textura " + (r.texture is WebCamTexture ? "cámara" : r.texture?.name ?? "ninguna") : "oculta",
		Slider s => "valor " + s.value,
		Scrollbar s => "valor " + s.value,
		Canvas => "lienzo",
		AudioSource a => a.enabled && a.clip != null ? "suena " + a.clip.name : "en silencio",
		AudioListener l => l.enabled ? "escucha" : "no escucha",
		_ => null
	};
}
