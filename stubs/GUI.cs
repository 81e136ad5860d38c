// Stand-in for Unity 4's immediate-mode GUI: each pass records the controls drawn and returns what the host queued. Not the real engine.
using System.Collections.Generic;

namespace UnityEngine
{
	public class GUIStyleState
	{
		public Texture2D background { get; set; }
		public Color textColor { get; set; }
	}

	public class GUIStyle
	{
		public static GUIStyle none { get; } = new GUIStyle();
		public int fontSize { get; set; }
		public GUIStyleState normal { get; } = new GUIStyleState();
		public GUIStyleState hover { get; } = new GUIStyleState();
	}

	public class GUISkin : ScriptableObject
	{
		public GUIStyle textField { get; set; } = new GUIStyle();
		public GUIStyle horizontalSliderThumb { get; set; } = new GUIStyle();
	}

	public sealed class GUILayoutOption { }

	public static class GUI
	{
		static readonly GUISkin defecto = new GUISkin();
		static GUISkin piel = defecto;
		static readonly Dictionary<string, object> cola = new Dictionary<string, object>();
		static readonly Dictionary<string, int> cuenta = new Dictionary<string, int>();
		static List<string> pase = new List<string>();

		/// <summary>The controls of the last pass, in order, with their text.</summary>
		public static IReadOnlyList<string> Controles { get; private set; } = new List<string>();

		public static int depth { get; set; }
		public static GUISkin skin { get => piel; set => piel = value ?? defecto; }

		/// <summary>Queues a click, text or value for the n-th control of that kind in the next pass.</summary>
		public static void Encolar(string tipo, int n, object valor) => cola[tipo + "#" + n] = valor;

		internal static void Comenzar() { pase = new List<string>(); cuenta.Clear(); }

		internal static void Terminar() => Controles = pase;

		internal static T Control<T>(string tipo, string texto, T valor)
		{
			cuenta.TryGetValue(tipo, out int n);
			cuenta[tipo] = n + 1;
			pase.Add(tipo + " " + texto);
			string clave = tipo + "#" + n;
			if (!cola.TryGetValue(clave, out var v)) return valor;
			cola.Remove(clave);
			return (T)v;
		}

		/// <summary>
		/// Groups here neither offset nor clip the controls inside them, unlike Unity, where
		/// positions inside a group are relative to it.
		/// </summary>
		public static void BeginGroup(Rect position) { }
		public static void EndGroup() { }
		public static void FocusControl(string name) { }
		public static void SetNextControlName(string name) { }
		/// <summary>
		/// Returns true only when the host queued a click for this button's index in the pass;
		/// Unity answers from real mouse input.
		/// </summary>
		public static bool Button(Rect position, string text) => Control("Button", text, false);
		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode) => Control("Texture", image?.name, 0);
		public static void Label(Rect position, string text, GUIStyle style) => Control("Label", text, 0);

		public static float HorizontalSlider(Rect position, float value, float leftValue, float rightValue) =>
			Control("Slider", value.ToString(), value);
	}

	public static class GUILayout
	{
		public static void BeginArea(Rect screenRect) { }
		public static void BeginArea(Rect screenRect, GUIStyle style) { }
		public static void EndArea() { }
		public static void BeginHorizontal(params GUILayoutOption[] options) { }
		public static void EndHorizontal() { }
		public static Vector2 BeginScrollView(Vector2 scrollPosition, params GUILayoutOption[] options) => scrollPosition;
		public static Vector2 BeginScrollView(Vector2 scrollPosition, GUIStyle style, params GUILayoutOption[] options) => scrollPosition;
		public static void EndScrollView() { }
		public static GUILayoutOption Width(float width) => new GUILayoutOption();
		public static GUILayoutOption Height(float height) => new GUILayoutOption();
		public static void Space(float pixels) { }
		public static bool Button(string text, params GUILayoutOption[] options) => GUI.Control("Button", text, false);
		public static bool Button(string text, GUIStyle style, params GUILayoutOption[] options) => GUI.Control("Button", text, false);
		public static void Label(string text, GUIStyle style, params GUILayoutOption[] options) => GUI.Control("Label", text, 0);

		public static string TextField(string text, int maxLength, params GUILayoutOption[] options)
		{
			string t = GUI.Control("TextField", text, text);
			return t != null && t.Length > maxLength ? t.Substring(0, maxLength) : t;
		}
	}
}
