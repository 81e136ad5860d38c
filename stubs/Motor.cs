// Stand-in for the Unity 4 engine: the frame loop and the few members a host needs to run it. Not the real engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public static class Motor
	{
		internal static readonly List<GameObject> objetos = new List<GameObject>();
		internal static readonly List<GameObject> porDestruir = new List<GameObject>();
		internal static readonly List<Coroutine> corrutinas = new List<Coroutine>();
		static readonly Dictionary<string, Type> tipos = new Dictionary<string, Type>();
		internal static bool cargando;
		internal static double tiempo, inicioNivel;
		internal static int nivelPedido = -1;

		/// <summary>Builds the objects of a level, as a scene would.</summary>
		public static Action<int> ConstruirNivel;
		public static TextWriter Salida = Console.Out;
		public static bool Terminado;
		public static int Errores;
		public static IEnumerable<GameObject> Objetos => objetos.Where(o => o.activeInHierarchy);

		public static void Escribir(string linea) => Salida.WriteLine(linea);

		internal static Type Tipo(string nombre)
		{
			if (!tipos.TryGetValue(nombre, out var t))
				tipos[nombre] = t = AppDomain.CurrentDomain.GetAssemblies()
					.SelectMany(a => { try { return a.GetTypes(); } catch (ReflectionTypeLoadException e) { return e.Types.Where(x => x != null).ToArray(); } })
					.FirstOrDefault(x => x.Name == nombre && typeof(Component).IsAssignableFrom(x));
			return t;
		}

		/// <summary>Starts a new session: no objects, no coroutines, time at zero.</summary>
		public static void Reiniciar()
		{
			objetos.Clear();
			porDestruir.Clear();
			corrutinas.Clear();
			tiempo = inicioNivel = 0;
			nivelPedido = -1;
			Terminado = false;
			Errores = 0;
		}

		/// <summary>Loads level n: drops what is not kept, builds the level, then wakes it.</summary>
		public static void CargarNivel(int n)
		{
			foreach (var o in objetos.Where(o => !Raiz(o).conservar).ToList()) Quitar(o);
			Application.nivel = n;
			inicioNivel = tiempo;
			cargando = true;
			try { ConstruirNivel?.Invoke(n); }
			finally { cargando = false; }
			foreach (var o in objetos.Where(o => o.transform.parent == null).ToList()) if (o.activeInHierarchy) Despertar(o);
		}

		static GameObject Raiz(GameObject o) => o.transform.parent == null ? o : Raiz(o.transform.parent.gameObject);

		/// <summary>Runs one frame: Start, Update, FixedUpdate, coroutines, OnGUI, then destroys and loads.</summary>
		public static void Frame()
		{
			tiempo = Math.Round(tiempo + Time.deltaTime, 6);
			foreach (var s in Scripts())
				if (!s.iniciado)
				{
					s.iniciado = true;
					if (Llamar(s, "Start") is IEnumerator e) s.StartCoroutine(e);
				}
			foreach (var s in Scripts()) Llamar(s, "Update");
			// FixedUpdate runs exactly once per frame, after Update, whereas Unity runs it on its
			// own fixed step, before Update, zero or more times a frame.
			foreach (var s in Scripts()) Llamar(s, "FixedUpdate");
			foreach (var c in corrutinas.ToList())
				if (c.despierta <= tiempo + 1e-6 && corrutinas.Contains(c)) Avanzar(c);
			GUI.Comenzar();
			foreach (var s in Scripts()) Llamar(s, "OnGUI");
			GUI.Terminar();
			foreach (var o in porDestruir.ToList()) Quitar(o);
			porDestruir.Clear();
			Input.Limpiar();
			if (nivelPedido >= 0)
			{
				int n = nivelPedido;
				nivelPedido = -1;
				CargarNivel(n);
			}
		}

		static IEnumerable<MonoBehaviour> Scripts()
		{
			foreach (var o in objetos.ToList())
				foreach (var s in o.componentes.OfType<MonoBehaviour>().ToList())
					if (s.enabled && o.activeInHierarchy && !o.quitado) yield return s;
		}

		/// <summary>
		/// Removal calls no OnDisable or OnDestroy on the scripts, which Unity does when it
		/// destroys an object.
		/// </summary>
		static void Quitar(GameObject o)
		{
			objetos.Remove(o);
			o.quitado = true;
			corrutinas.RemoveAll(c => c.dueno.gameObject == o);
			o.transform.parent?.hijos.Remove(o.transform);
			foreach (var h in o.transform.hijos.ToList()) Quitar(h.gameObject);
		}

		internal static void Despertar(GameObject o)
		{
			foreach (var s in o.componentes.OfType<MonoBehaviour>().ToList())
				if (!s.despierto) { s.despierto = true; Llamar(s, "Awake"); }
			foreach (var h in o.transform.hijos.ToList())
				if (h.gameObject.activeInHierarchy) Despertar(h.gameObject);
		}

		internal static void Avanzar(Coroutine c)
		{
			corrutinas.Remove(c);
			try
			{
				if (!c.rutina.MoveNext()) return;
			}
			catch (Exception e) { Fallo(e, c.dueno.GetType().Name); return; }
			c.despierta = tiempo + (c.rutina.Current is WaitForSeconds w ? w.segundos : Time.deltaTime);
			corrutinas.Add(c);
		}

		/// <summary>Sends a message to every script on the object, as SendMessage does.</summary>
		public static void Enviar(GameObject o, string mensaje, object argumento = null)
		{
			foreach (var s in o.componentes.OfType<MonoBehaviour>().ToList()) Llamar(s, mensaje, argumento);
		}

		static object Llamar(MonoBehaviour s, string nombre, object argumento = null)
		{
			for (var t = s.GetType(); t != null && t != typeof(MonoBehaviour); t = t.BaseType)
			{
				var m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == nombre && x.GetParameters().Length <= 1);
				if (m == null) continue;
				// An exception from a script is counted in Errores and printed with the script and
				// method name, and the frame goes on; Unity only logs it.
				try { return m.Invoke(s, m.GetParameters().Length == 0 ? null : new[] { argumento }); }
				catch (TargetInvocationException e) { Fallo(e.InnerException, s.GetType().Name + "." + nombre); return null; }
			}
			return null;
		}

		public static void Fallo(Exception e, string donde)
		{
			Errores++;
			Escribir(e.GetType().Name + ": " + e.Message + " (" + donde + ")");
		}
	}
}
