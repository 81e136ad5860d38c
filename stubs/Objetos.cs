// Stand-in for the Unity 4 engine: objects, components and their life cycle. Not the real engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Object
	{
		public string name { get; set; }

		public override string ToString() => name + " (" + GetType().FullName + ")";

		/// <summary>
		/// Only GameObjects are queued for removal; passing a component does nothing, whereas
		/// Unity's Destroy removes that component.
		/// </summary>
		public static void Destroy(Object obj) { if (obj is GameObject g) Motor.porDestruir.Add(g); }

		public static void DontDestroyOnLoad(Object target) { if (target is GameObject g) g.conservar = true; }

		/// <summary>
		/// Compares references only, so a destroyed object still differs from null; Unity's ==
		/// treats a destroyed object as equal to null.
		/// </summary>
		public static bool operator ==(Object x, Object y) => ReferenceEquals(x, y);

		public static bool operator !=(Object x, Object y) => !ReferenceEquals(x, y);
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public GUITexture guiTexture => gameObject.guiTexture;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component
	{
		public bool enabled { get; set; } = true;
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float segundos;
		public WaitForSeconds(float seconds) { segundos = seconds; }
	}

	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour dueno;
		internal IEnumerator rutina;
		internal double despierta;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool despierto, iniciado;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			var c = new Coroutine { dueno = this, rutina = routine };
			Motor.Avanzar(c);
			return c;
		}

		public Coroutine StartCoroutine_Auto(IEnumerator routine) => StartCoroutine(routine);

		public void StopAllCoroutines() => Motor.corrutinas.RemoveAll(c => c.dueno == this);

		public static void print(object message) => Motor.Escribir(message?.ToString() ?? "Null");
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> componentes = new List<Component>();
		internal bool activo = true, conservar, quitado;

		public GameObject(string name) : this(name, new Type[0]) { }

		public GameObject(string name, params Type[] components)
		{
			this.name = name;
			Motor.objetos.Add(this);
			var t = components.FirstOrDefault(typeof(Transform).IsAssignableFrom) ?? typeof(Transform);
			AddComponent(t);
			foreach (var c in components)
				if (c != t) AddComponent(c);
		}

		public GameObject gameObject => this;
		public Transform transform => (Transform)componentes[0];
		public Renderer renderer => GetComponent<Renderer>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();
		public GUITexture guiTexture => GetComponent<GUITexture>();
		public Camera camera => GetComponent<Camera>();
		public bool activeSelf => activo;
		public bool activeInHierarchy => activo && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		public Component AddComponent(Type componentType)
		{
			var c = (Component)Activator.CreateInstance(componentType);
			c.gameObject = this;
			componentes.Add(c);
			if (!Motor.cargando && activeInHierarchy) Motor.Despertar(this);
			return c;
		}

		public Component AddComponent(string className) => AddComponent(Motor.Tipo(className));

		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

		public Component GetComponent(Type type) => componentes.FirstOrDefault(type.IsInstanceOfType);

		public Component GetComponent(string type)
		{
			var t = Motor.Tipo(type);
			return t == null ? null : GetComponent(t);
		}

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));

		public Component[] GetComponents(Type type) => componentes.Where(type.IsInstanceOfType).ToArray();

		/// <summary>
		/// No OnEnable or OnDisable is sent here, as Unity would send.
		/// </summary>
		public void SetActive(bool value)
		{
			activo = value;
			if (value && !Motor.cargando && activeInHierarchy) Motor.Despertar(this);
		}

		public static GameObject Find(string name) => Motor.Objetos.FirstOrDefault(o => o.name == name);
	}
}
