// Stand-in for the Unity 4 engine: transforms, cameras, rendering, physics, audio and textures as plain values. Not the real engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal readonly List<Transform> hijos = new List<Transform>();
		Transform padre;
		Vector3 posicion, angulos;

		public Vector3 localScale { get; set; } = new Vector3(1, 1, 1);

		public Transform parent { get => padre; set => SetParent(value, true); }

		public Vector3 position { get => posicion; set => Mover(value - posicion); }

		public Vector3 eulerAngles
		{
			get => angulos;
			// Changing the angles here leaves the children's positions and angles as they were,
			// whereas in Unity rotating a parent turns and moves its children.
			set => angulos = new Vector3(Grados(value.x), Grados(value.y), Grados(value.z));
		}

		static float Grados(float v) => (v % 360 + 360) % 360;

		void Mover(Vector3 d)
		{
			posicion += d;
			foreach (var h in hijos) h.Mover(d);
		}

		/// <summary>World values are kept as they are; moving the parent then moves the child.</summary>
		public void SetParent(Transform parent, bool worldPositionStays)
		{
			padre?.hijos.Remove(this);
			padre = parent;
			parent?.hijos.Add(this);
		}

		public void Translate(Vector3 translation) => position += translation;

		public void Rotate(Vector3 eulers) => eulerAngles = angulos + eulers;

		public void RotateAround(Vector3 point, Vector3 axis, float angle)
		{
			var a = System.Numerics.Vector3.Normalize(new System.Numerics.Vector3(axis.x, axis.y, axis.z));
			var v = new System.Numerics.Vector3(posicion.x - point.x, posicion.y - point.y, posicion.z - point.z);
			double r = angle * Math.PI / 180;
			var g = v * (float)Math.Cos(r) + System.Numerics.Vector3.Cross(a, v) * (float)Math.Sin(r) + a * System.Numerics.Vector3.Dot(a, v) * (float)(1 - Math.Cos(r));
			position = new Vector3(point.x + g.X, point.y + g.Y, point.z + g.Z);
			eulerAngles = angulos + new Vector3(a.X, a.Y, a.Z) * angle;
		}

		public void LookAt(Transform target)
		{
			var d = target.position - posicion;
			eulerAngles = new Vector3((float)(-Math.Atan2(d.y, Math.Sqrt(d.x * d.x + d.z * d.z)) * 180 / Math.PI), (float)(Math.Atan2(d.x, d.z) * 180 / Math.PI), 0);
		}
	}

	public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3, Nothing = 4 }

	public enum ForceMode { Force = 0, Acceleration = 5, Impulse = 1, VelocityChange = 2 }

	public enum ScaleMode { StretchToFill, ScaleAndCrop, ScaleToFit }

	public class Camera : Behaviour
	{
		public float depth { get; set; }
		public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
		public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
	}

	public class Canvas : Behaviour
	{
		public Camera worldCamera { get; set; }
	}

	public class Shader : Object
	{
		/// <summary>
		/// Any name yields a new Shader in this stub; Unity returns null for a shader it cannot
		/// find.
		/// </summary>
		public static Shader Find(string name) => new Shader { name = name };
	}

	public class Material : Object
	{
		public Color color { get; set; } = Color.white;
		public Texture mainTexture { get; set; }
		public Shader shader { get; set; }
	}

	public class Renderer : Component
	{
		Material mat;
		public Material material { get => mat ??= new Material(); set => mat = value; }
	}

	public class MeshRenderer : Renderer { }

	public class Mesh : Object { }

	public class MeshFilter : Component
	{
		public Mesh mesh { get; set; }
	}

	public class Collider : Component { }

	public class BoxCollider : Collider
	{
		public Vector3 size { get; set; } = new Vector3(1, 1, 1);
	}

	public class MeshCollider : Collider
	{
		public Mesh sharedMesh { get; set; }
	}

	/// <summary>Keeps its values; simulates nothing (the host says how the die comes to rest).</summary>
	public class Rigidbody : Component
	{
		public bool useGravity { get; set; } = true;
		public float maxAngularVelocity { get; set; } = 7;
		public Vector3 torque { get; private set; }

		/// <summary>
		/// The mode is ignored and the torque only adds up in a stored value; Unity applies it to
		/// the body's angular velocity according to the mode.
		/// </summary>
		public void AddTorque(Vector3 torque, ForceMode mode) => this.torque += torque;

		public void AddTorque(float x, float y, float z, ForceMode mode) => AddTorque(new Vector3(x, y, z), mode);
	}

	public class TextMesh : Component
	{
		public string text { get; set; } = "";
		public int fontSize { get; set; }
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
	}

	public class AudioListener : Behaviour { }

	public class Animator : Behaviour { }

	public class GUIElement : Behaviour
	{
		public bool HitTest(Vector3 screenPosition) => ((GUITexture)this).pixelInset.Contiene(screenPosition);
	}

	public class GUITexture : GUIElement
	{
		public Color color { get; set; } = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Rect pixelInset { get; set; }
	}

	public class ScriptableObject : Object { }

	public class Sprite : Object { }

	public class Texture : Object
	{
		public int width { get; protected set; }
	}

	public class Texture2D : Texture
	{
		/// <summary>
		/// The height argument is dropped and this stub keeps no height, unlike Unity's Texture2D.
		/// </summary>
		public Texture2D(int width, int height) { this.width = width; }
	}

	/// <summary>Device stand-in: Play, Pause and Stop only switch its state.</summary>
	public class WebCamTexture : Texture
	{
		public bool isPlaying { get; private set; }

		public void Play() => isPlaying = true;

		public void Pause() => isPlaying = false;

		public void Stop() => isPlaying = false;
	}
}
