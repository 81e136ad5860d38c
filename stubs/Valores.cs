// Stand-in for the Unity 4 engine: maths, time, screen, input and application. Not the real engine.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public struct Vector2
	{
		public float x, y;

		public Vector2(float x, float y) { this.x = x; this.y = y; }

		public static Vector2 zero => new Vector2(0, 0);

		public static implicit operator Vector3(Vector2 v) => new Vector3(v.x, v.y, 0);

		public override string ToString() => $"({x:0.0}, {y:0.0})";
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }

		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 forward => new Vector3(0, 0, 1);

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			var d = target - current;
			float m = (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
			return m <= maxDistanceDelta || m == 0 ? target : current + d / m * maxDistanceDelta;
		}

		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => new Vector3(a.x - b.x, a.y - b.y, a.z - b.z);
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public static Vector3 operator /(Vector3 a, float d) => new Vector3(a.x / d, a.y / d, a.z / d);

		public static bool operator ==(Vector3 a, Vector3 b)
		{
			var d = a - b;
			return d.x * d.x + d.y * d.y + d.z * d.z < 9.99999944E-11f;
		}

		public static bool operator !=(Vector3 a, Vector3 b) => !(a == b);

		public override bool Equals(object o) => o is Vector3 v && this == v;

		public override int GetHashCode() => (x, y, z).GetHashCode();

		public override string ToString() => $"({x:0.0}, {y:0.0}, {z:0.0})";
	}

	public struct Color
	{
		public float r, g, b, a;

		public Color(float r, float g, float b, float a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		public static Color white => new Color(1, 1, 1, 1);
		public static Color black => new Color(0, 0, 0, 1);
		public static Color red => new Color(1, 0, 0, 1);
		public static Color green => new Color(0, 1, 0, 1);
		public static Color blue => new Color(0, 0, 1, 1);
		public static Color yellow => new Color(1, 0.921568632f, 0.0156862754f, 1);
		public static Color cyan => new Color(0, 1, 1, 1);
		public static Color magenta => new Color(1, 0, 1, 1);
		public static Color grey => new Color(0.5f, 0.5f, 0.5f, 1);

		/// <summary>
		/// Prints four bytes rounded from the 0 to 1 floats, e.g. grey as 128,128,128,255, where
		/// Unity prints RGBA with decimals.
		/// </summary>
		public override string ToString() => ((Color32)this).ToString();
	}

	public struct Color32
	{
		public byte r, g, b, a;

		public Color32(byte r, byte g, byte b, byte a) { this.r = r; this.g = g; this.b = b; this.a = a; }

		static byte Byte(float v) => (byte)Math.Round(Math.Clamp(v, 0, 1) * 255);

		public static implicit operator Color(Color32 c) => new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);

		public static implicit operator Color32(Color c) => new Color32(Byte(c.r), Byte(c.g), Byte(c.b), Byte(c.a));

		public override string ToString() => $"{r},{g},{b},{a}";
	}

	public struct Rect
	{
		public Rect(float x, float y, float width, float height) { this.x = x; this.y = y; this.width = width; this.height = height; }

		public float x { get; set; }
		public float y { get; set; }
		public float width { get; set; }
		public float height { get; set; }

		internal bool Contiene(Vector3 p) => p.x >= x && p.x < x + width && p.y >= y && p.y < y + height;
	}

	public static class Random
	{
		public static System.Random Generador = new System.Random();

		public static int Range(int min, int max) => max <= min ? min : Generador.Next(min, max);

		public static float Range(float min, float max) => min + (float)Generador.NextDouble() * (max - min);
	}

	public static class Time
	{
		/// <summary>
		/// Every frame lasts exactly 0.02 s, so 50 Motor.Frame calls make one second; Unity
		/// measures the real time between frames.
		/// </summary>
		public static float deltaTime => 0.02f;
		public static float timeSinceLevelLoad => (float)(Motor.tiempo - Motor.inicioNivel);
	}

	public static class Screen
	{
		/// <summary>
		/// The screen is fixed at 1280 by 720; Unity reports the real window size.
		/// </summary>
		public static int width => 1280;
		public static int height => 720;
	}

	public static class Application
	{
		internal static int nivel;

		public static int loadedLevel => nivel;

		public static void LoadLevel(int index) => Motor.nivelPedido = index;

		public static void Quit() => Motor.Terminado = true;

		/// <summary>Browser stand-in: prints the address.</summary>
		public static void OpenURL(string url) => Motor.Escribir("Abrir " + url);
	}

	public enum TouchPhase { Began, Moved, Stationary, Ended, Canceled }

	public struct Touch
	{
		public Vector2 position { get; set; }
		public Vector2 deltaPosition { get; set; }
		public TouchPhase phase { get; set; }
	}

	/// <summary>Set by the host for one frame.</summary>
	public static class Input
	{
		static bool tecla;
		static readonly HashSet<string> botones = new HashSet<string>();
		static readonly List<Touch> toques = new List<Touch>();

		public static bool anyKeyDown => tecla;
		public static int touchCount => toques.Count;
		public static Touch[] touches => toques.ToArray();

		public static bool GetButtonDown(string buttonName) => botones.Contains(buttonName);

		public static Touch GetTouch(int index) => toques[index];

		public static void Pulsar(string boton = null)
		{
			tecla = true;
			if (boton != null) botones.Add(boton);
		}

		public static void Tocar(Touch toque) => toques.Add(toque);

		internal static void Limpiar()
		{
			tecla = false;
			botones.Clear();
			toques.Clear();
		}
	}
}
