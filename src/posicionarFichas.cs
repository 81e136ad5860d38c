/*
 * Spawns one player piece per participant around a board square when the scene starts, choosing a
 * row or grid layout from the player count in VarPublicas.num. Start centres the layout half a
 * unit above casilla and hands off to one of eleven layout methods, Num2 to Num12. Each layout
 * method sets the shared origin posicionFicha and walks its cells. Every piece is a three-object
 * hierarchy: a body with malla, a flattened, tilted head with mallaCabeza, and a photo disc on the
 * head textured from the player's avatar. Colours, names and avatars come from the VarPublicas
 * lists by player index, and bodies and heads are collected in fichas and fichasCabeza in player
 * order.
 */
using System;
using Boo.Lang.Runtime;
using UnityEngine;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;

/// <summary>
/// casilla must be assigned before Start runs, because Start reads its position. malla and
/// mallaCabeza are the only meshes any piece part receives.
/// </summary>
[Serializable]
public class posicionarFichas : MonoBehaviour
{
	/// <summary>
	/// Start overwrites this from VarPublicas.num, so a value set in the Inspector has no effect on
	/// the layout. The layouts that skip cells compare their running player index against it.
	/// </summary>
	public int num;

	public GameObject casilla;

	/// <summary>
	/// Centre of the layout: casilla's position raised by 0.5 on y, set once in Start. Example: a
	/// square at (3, 0, 2) gives (3, 0.5, 2).
	/// </summary>
	private Vector3 posicion;

	/// <summary>
	/// Working origin of the current layout. Each NumN resets it from posicion, and some layouts
	/// shift it along x between rows to centre a shorter last row.
	/// </summary>
	private Vector3 posicionFicha;

	public GameObject tablero;

	/// <summary>
	/// Component types given to each new GameObject, so every body, head and photo starts with a
	/// collider, a renderer and a filter. The layout methods then put the same mesh into the filter
	/// and the collider.
	/// </summary>
	public Type[] componentes;

	/// <summary>
	/// Body objects in player order. Index k here and index k in fichasCabeza belong to the same
	/// player, because both are appended in the same loop pass.
	/// </summary>
	public Array fichas;

	/// <summary>
	/// Head objects, each parented to its body, in the same order as fichas.
	/// </summary>
	public Array fichasCabeza;

	/// <summary>
	/// Mesh shared by the head and the photo disc.
	/// </summary>
	public Mesh mallaCabeza;

	/// <summary>
	/// Mesh for the body of each piece.
	/// </summary>
	public Mesh malla;

	/// <summary>
	/// Builds the component list and the empty collections at construction, so they exist before
	/// Start and before any layout method appends to them.
	/// </summary>
	public posicionarFichas()
	{
		componentes = new Type[3] { typeof(MeshCollider), typeof(MeshRenderer), typeof(MeshFilter) };
		fichas = new Array();
		fichasCabeza = new Array();
	}

	/// <summary>
	/// Reads the player count and dispatches to the matching layout. Any count outside 2 to 12
	/// creates no pieces and leaves both collections empty.
	/// </summary>
	public virtual void Start()
	{
		num = VarPublicas.num;
		// With the body's -0.1 y offset, bodies stand 0.4 above casilla, heads 0.9 above it and
		// photos 0.925 above it.
		posicion = casilla.transform.position + new Vector3(0f, 0.5f, 0f);
		if (num == 2)
		{
			Num2();
			return;
		}
		if (num == 3)
		{
			Num3();
			return;
		}
		if (num == 4)
		{
			Num4();
			return;
		}
		if (num == 5)
		{
			Num5();
			return;
		}
		if (num == 6)
		{
			Num6();
			return;
		}
		if (num == 7)
		{
			Num7();
			return;
		}
		if (num == 8)
		{
			Num8();
			return;
		}
		if (num == 9)
		{
			Num9();
			return;
		}
		if (num == 10)
		{
			Num10();
			return;
		}
		if (num == 11)
		{
			Num11();
			return;
		}
		if (num == 12)
		{
			Num12();
			return;
		}
	}

	/// <summary>
	/// Places two pieces in a row along x, centred on posicion. With the 0.5 shift the bodies land
	/// at x offsets -0.5 and +0.5 from the square, one unit apart.
	/// </summary>
	public virtual void Num2()
	{
		posicionFicha = posicion - new Vector3(0.5f, 0f, 0f);
		for (int i = 0; i < num; i++)
		{
			// The number in the object name is i + 1, the player index plus one. Only the body is
			// renamed below, so the head and photo keep this name.
			GameObject ficha = new GameObject(RuntimeServices.op_Addition("Ficha ", i + 1), componentes);
			((MeshFilter)ficha.GetComponent(typeof(MeshFilter))).mesh = malla;
			((MeshCollider)ficha.GetComponent(typeof(MeshCollider))).sharedMesh = malla;
			// Reading renderer.material gives this object its own material instance in Unity, so
			// colouring one piece leaves the other pieces and the shared asset unchanged.
			ficha.renderer.material.color = (Color)VarPublicas.colorGuardado[i];
			// Bodies sit 0.1 below posicion, one unit apart along x per player.
			ficha.transform.position = posicionFicha + new Vector3(i, -0.1f, 0f);
			ficha.transform.localScale = new Vector3(0.5f, 0.4f, 0.5f);
			// The name entry is coerced to a string through the Boo runtime before it replaces the
			// object name.
			ficha.name = (string)RuntimeServices.Coerce(VarPublicas.listaNombres[i], typeof(string));
			fichas.Add(ficha);
			// The head takes the body's colour but uses mallaCabeza. It is flattened to 0.05 on y
			// and raised 0.5 above the body.
			GameObject cabeza = new GameObject(RuntimeServices.op_Addition("Ficha ", i + 1), componentes);
			((MeshFilter)cabeza.GetComponent(typeof(MeshFilter))).mesh = mallaCabeza;
			((MeshCollider)cabeza.GetComponent(typeof(MeshCollider))).sharedMesh = mallaCabeza;
			cabeza.renderer.material.color = (Color)VarPublicas.colorGuardado[i];
			cabeza.transform.position = posicionFicha + new Vector3(i, 0.4f, 0f);
			cabeza.transform.localScale = new Vector3(0.7f, 0.05f, 0.7f);
			// transform.eulerAngles returns a copy, so the angles are read, changed on x and
			// written back. The y and z rotation stay as read.
			Vector3 eulerAngles = cabeza.transform.eulerAngles;
			// In degrees, 490 about x is the same rotation as 130, since 490 - 360 = 130.
			eulerAngles.x = 490f;
			cabeza.transform.eulerAngles = eulerAngles;
			// The photo disc reuses mallaCabeza but is smaller. It sits 0.025 higher and 0.04
			// further toward -z than the head, with the same tilt.
			GameObject foto = new GameObject(RuntimeServices.op_Addition("Ficha ", i + 1), componentes);
			((MeshFilter)foto.GetComponent(typeof(MeshFilter))).mesh = mallaCabeza;
			((MeshCollider)foto.GetComponent(typeof(MeshCollider))).sharedMesh = mallaCabeza;
			foto.transform.position = posicionFicha + new Vector3(i, 0.425f, -0.04f);
			foto.transform.localScale = new Vector3(0.6f, 0.03f, 0.6f);
			Vector3 eulerAngles2 = foto.transform.eulerAngles;
			eulerAngles2.x = 490f;
			foto.transform.eulerAngles = eulerAngles2;
			// Passing true keeps the world placement just set, and from then on the photo follows
			// the head when it moves.
			foto.transform.SetParent(cabeza.transform, true);
			// An avatar entry whose width is exactly 5 makes the photo use the entry at the same
			// index in listaAvataresCam. Any other width uses the avatar itself. Either way,
			// listaAvatares must hold an entry for every player.
			if (VarPublicas.listaAvatares[i].width == 5)
			{
				foto.renderer.material.mainTexture = (Texture)VarPublicas.listaAvataresCam[i];
			}
			else
			{
				foto.renderer.material.mainTexture = (Texture)VarPublicas.listaAvatares[i];
			}
			// The head is parented last, after every world transform is final. This gives the
			// body, head and photo chain, so moving the body carries the rest.
			cabeza.transform.SetParent(ficha.transform, true);
			// Appended right after the body went into fichas, which keeps both collections aligned
			// by player.
			fichasCabeza.Add(cabeza);
		}
	}

	/// <summary>
	/// Same construction as Num2 for three players. The 1-unit shift puts bodies at x offsets -1, 0
	/// and +1, so the middle one stands straight over the square.
	/// </summary>
	public virtual void Num3()
	{
		posicionFicha = posicion - new Vector3(1f, 0f, 0f);
		// Start only calls this when num is 3, so every VarPublicas list read here needs at least
		// three entries.
		for (int i = 0; i < num; i++)
		{
			GameObject ficha = new GameObject(RuntimeServices.op_Addition("Ficha ", i + 1), componentes);
			((MeshFilter)ficha.GetComponent(typeof(MeshFilter))).mesh = malla;
			((MeshCollider)ficha.GetComponent(typeof(MeshCollider))).sharedMesh = malla;
			ficha.renderer.material.color = (Color)VarPublicas.colorGuardado[i];
			ficha.transform.position = posicionFicha + new Vector3(i, -0.1f, 0f);
			ficha.transform.localScale = new Vector3(0.5f, 0.4f, 0.5f);
			ficha.name = (string)RuntimeServices.Coerce(VarPublicas.listaNombres[i], typeof(string));
			fichas.Add(ficha);
			GameObject cabeza = new GameObject(RuntimeServices.op_Addition("Ficha ", i + 1), componentes);
			((MeshFilter)cabeza.GetComponent(typeof(MeshFilter))).mesh = mallaCabeza;
			((MeshCollider)cabeza.GetComponent(typeof(MeshCollider))).sharedMesh = mallaCabeza;
			cabeza.renderer.material.color = (Color)VarPublicas.colorGuardado[i];
			cabeza.transform.position = posicionFicha + new Vector3(i, 0.4f, 0f);
			cabeza.transform.localScale = new Vector3(0.7f, 0.05f, 0.7f);
			Vector3 eulerAngles = cabeza.transform.eulerAngles;
			eulerAngles.x = 490f;
			cabeza.transform.eulerAngles = eulerAngles;
			GameObject foto = new GameObject(RuntimeServices.op_Addition("Ficha ", i + 1), componentes);
			((MeshFilter)foto.GetComponent(typeof(MeshFilter))).mesh = mallaCabeza;
			((MeshCollider)foto.GetComponent(typeof(MeshCollider))).sharedMesh = mallaCabeza;
			// The -0.04 z offset is applied in world space here, before the photo is parented to
			// the head.
			foto.transform.position = posicionFicha + new Vector3(i, 0.425f, -0.04f);
			foto.transform.localScale = new Vector3(0.6f, 0.03f, 0.6f);
			Vector3 eulerAngles2 = foto.transform.eulerAngles;
			eulerAngles2.x = 490f;
			foto.transform.eulerAngles = eulerAngles2;
			foto.transform.SetParent(cabeza.transform, true);
			if (VarPublicas.listaAvatares[i].width == 5)
			{
				foto.renderer.material.mainTexture = (Texture)VarPublicas.listaAvataresCam[i];
			}
			else
			{
				foto.renderer.material.mainTexture = (Texture)VarPublicas.listaAvatares[i];
			}
			cabeza.transform.SetParent(ficha.transform, true);
			fichasCabeza.Add(cabeza);
		}
	}

	/// <summary>
	/// Two rows of two, one unit apart in x and z. The (0.5, 0, 0.5) shift centres the block, so
	/// cells land at offsets (-0.5, -0.5), (0.5, -0.5), (-0.5, 0.5) and (0.5, 0.5).
	/// </summary>
	public virtual void Num4()
	{
		posicionFicha = posicion - new Vector3(0.5f, 0f, 0.5f);
		// The running player index into the VarPublicas lists; the player count stays in num.
		int jugador = 0;
		// Outer loop i is the row and sets z; inner loop j is the column and sets x. Players
		// therefore fill the first row before the second.
		for (int i = 0; i < 2; i++)
		{
			for (int j = 0; j < 2; j++)
			{
				// In the grid layouts the number in the name is the column j + 1, so "Ficha 1"
				// repeats in every row. The running index jugador only chooses the player data.
				GameObject ficha = new GameObject(RuntimeServices.op_Addition("Ficha ", j + 1), componentes);
				((MeshFilter)ficha.GetComponent(typeof(MeshFilter))).mesh = malla;
				((MeshCollider)ficha.GetComponent(typeof(MeshCollider))).sharedMesh = malla;
				ficha.renderer.material.color = (Color)VarPublicas.colorGuardado[jugador];
				ficha.transform.position = posicionFicha + new Vector3(j, -0.1f, i);
				ficha.transform.localScale = new Vector3(0.5f, 0.4f, 0.5f);
				ficha.name = (string)RuntimeServices.Coerce(VarPublicas.listaNombres[jugador], typeof(string));
				fichas.Add(ficha);
				GameObject cabeza = new GameObject(RuntimeServices.op_Addition("Ficha ", j + 1), componentes);
				((MeshFilter)cabeza.GetComponent(typeof(MeshFilter))).mesh = mallaCabeza;
				((MeshCollider)cabeza.GetComponent(typeof(MeshCollider))).sharedMesh = mallaCabeza;
				cabeza.renderer.material.color = (Color)VarPublicas.colorGuardado[jugador];
				cabeza.transform.position = posicionFicha + new Vector3(j, 0.4f, i);
				cabeza.transform.localScale = new Vector3(0.7f, 0.05f, 0.7f);
				Vector3 eulerAngles = cabeza.transform.eulerAngles;
				eulerAngles.x = 490f;
				cabeza.transform.eulerAngles = eulerAngles;
				GameObject foto = new GameObject(RuntimeServices.op_Addition("Ficha ", j + 1), componentes);
				((MeshFilter)foto.GetComponent(typeof(MeshFilter))).mesh = mallaCabeza;
				((MeshCollider)foto.GetComponent(typeof(MeshCollider))).sharedMesh = mallaCabeza;
				// The photo's 0.04 offset is taken from the row's z as i - 0.04, matching the
				// -0.04 used in the single-row layouts.
				foto.transform.position = posicionFicha + new Vector3(j, 0.425f, i - 0.04f);
				foto.transform.localScale = new Vector3(0.6f, 0.03f, 0.6f);
				Vector3 eulerAngles2 = foto.transform.eulerAngles;
				eulerAngles2.x = 490f;
				foto.transform.eulerAngles = eulerAngles2;
				foto.transform.SetParent(cabeza.transform, true);
				if (VarPublicas.listaAvatares[jugador].width == 5)
				{
					foto.renderer.material.mainTexture = (Texture)VarPublicas.listaAvataresCam[jugador];
				}
				else
				{
					foto.renderer.material.mainTexture = (Texture)VarPublicas.listaAvatares[jugador];
				}
				cabeza.transform.SetParent(ficha.transform, true);
				fichasCabeza.Add(cabeza);
				// Advanced once per created piece. There is no skip check here, so all four cells
				// are filled and exactly four players are read.
				jugador++;
			}
		}
	}

	/// <summary>
	/// Five players on a 2 by 3 grid: the first row takes three, the second takes two, and its
	/// sixth cell is skipped.
	/// </summary>
	public virtual void Num5()
	{
		posicionFicha = posicion - new Vector3(1f, 0f, 0.5f);
		int jugador = 0;
		for (int i = 0; i < 2; i++)
		{
			for (int j = 0; j < 3; j++)
			{
				// Once every player is placed, the remaining cells are skipped. continue leaves
				// jugador unchanged, so no index past num - 1 is read.
				if (jugador >= num)
				{
					continue;
				}
				GameObject ficha = new GameObject(RuntimeServices.op_Addition("Ficha ", j + 1), componentes);
				((MeshFilter)ficha.GetComponent(typeof(MeshFilter))).mesh = malla;
				((MeshCollider)ficha.GetComponent(typeof(MeshCollider))).sharedMesh = malla;
				ficha.renderer.material.color = (Color)VarPublicas.colorGuardado[jugador];
				ficha.transform.position = posicionFicha + new Vector3(j, -0.1f, i);
				ficha.transform.localScale = new Vector3(0.5f, 0.4f, 0.5f);
				ficha.name = (string)RuntimeServices.Coerce(VarPublicas.listaNombres[jugador], typeof(string));
				fichas.Add(ficha);
				GameObject cabeza = new GameObject(RuntimeServices.op_Addition("Ficha ", j + 1), componentes);
				((MeshFilter)cabeza.GetComponent(typeof(MeshFilter))).mesh = mallaCabeza;
				((MeshCollider)cabeza.GetComponent(typeof(MeshCollider))).sharedMesh = mallaCabeza;
				cabeza.renderer.material.color = (Color)VarPublicas.colorGuardado[jugador];
				cabeza.transform.position = posicionFicha + new Vector3(j, 0.4f, i);
				cabeza.transform.localScale = new Vector3(0.7f, 0.05f, 0.7f);
				Vector3 eulerAngles = cabeza.transform.eulerAngles;
				eulerAngles.x = 490f;
				cabeza.transform.eulerAngles = eulerAngles;
				GameObject foto = new GameObject(RuntimeServices.op_Addition("Ficha ", j + 1), componentes);
				((MeshFilter)foto.GetComponent(typeof(MeshFilter))).mesh = mallaCabeza;
				((MeshCollider)foto.GetComponent(typeof(MeshCollider))).sharedMesh = mallaCabeza;
				foto.transform.position = posicionFicha + new Vector3(j, 0.425f, i - 0.04f);
				foto.transform.localScale = new Vector3(0.6f, 0.03f, 0.6f);
				Vector3 eulerAngles2 = foto.transform.eulerAngles;
				eulerAngles2.x = 490f;
				foto.transform.eulerAngles = eulerAngles2;
				foto.transform.SetParent(cabeza.transform, true);
				if (VarPublicas.listaAvatares[jugador].width == 5)
				{
					foto.renderer.material.mainTexture = (Texture)VarPublicas.listaAvataresCam[jugador];
				}
				else
				{
					foto.renderer.material.mainTexture = (Texture)VarPublicas.listaAvatares[jugador];
				}
				cabeza.transform.SetParent(ficha.transform, true);
				fichasCabeza.Add(cabeza);
				jugador++;
			}
			// Shifting the origin 0.5 after each row centres the shorter second row. Row 0 bodies
			// sit at x offsets -1, 0 and 1, and row 1 bodies at -0.5 and 0.5. The shift after the
			// last row moves no placed piece.
			posicionFicha += new Vector3(0.5f, 0f, 0f);
		}
	}

	/// <summary>
	/// Six players fill a full 2 by 3 grid, with columns at x offsets -1, 0 and 1 and rows at z
	/// offsets -0.5 and 0.5 from the square.
	/// </summary>
	public virtual void Num6()
	{
		posicionFicha = posicion - new Vector3(1f, 0f, 0.5f);
		int jugador = 0;
		for (int i = 0; i < 2; i++)
		{
			for (int j = 0; j < 3; j++)
			{
				GameObject ficha = new GameObject(RuntimeServices.op_Addition("Ficha ", j + 1), componentes);
				((MeshFilter)ficha.GetComponent(typeof(MeshFilter))).mesh = malla;
				((MeshCollider)ficha.GetComponent(typeof(MeshCollider))).sharedMesh = malla;
				ficha.renderer.material.color = (Color)VarPublicas.colorGuardado[jugador];
				ficha.transform.position = posicionFicha + new Vector3(j, -0.1f, i);
				ficha.transform.localScale = new Vector3(0.5f, 0.4f, 0.5f);
				ficha.name = (string)RuntimeServices.Coerce(VarPublicas.listaNombres[jugador], typeof(string));
				fichas.Add(ficha);
				GameObject cabeza = new GameObject(RuntimeServices.op_Addition("Ficha ", j + 1), componentes);
				((MeshFilter)cabeza.GetComponent(typeof(MeshFilter))).mesh = mallaCabeza;
				((MeshCollider)cabeza.GetComponent(typeof(MeshCollider))).sharedMesh = mallaCabeza;
				cabeza.renderer.material.color = (Color)VarPublicas.colorGuardado[jugador];
				cabeza.transform.position = posicionFicha + new Vector3(j, 0.4f, i);
				cabeza.transform.localScale = new Vector3(0.7f, 0.05f, 0.7f);
				Vector3 eulerAngles = cabeza.transform.eulerAngles;
				eulerAngles.x = 490f;
				cabeza.transform.eulerAngles = eulerAngles;
				GameObject foto = new GameObject(RuntimeServices.op_Addition("Ficha ", j + 1), componentes);
				((MeshFilter)foto.GetComponent(typeof(MeshFilter))).mesh = mallaCabeza;
				((MeshCollider)foto.GetComponent(typeof(MeshCollider))).sharedMesh = mallaCabeza;
				foto.transform.position = posicionFicha + new Vector3(j, 0.425f, i - 0.04f);
				foto.transform.localScale = new Vector3(0.6f, 0.03f, 0.6f);
				Vector3 eulerAngles2 = foto.transform.eulerAngles;
				eulerAngles2.x = 490f;
				foto.transform.eulerAngles = eulerAngles2;
				foto.transform.SetParent(cabeza.transform, true);
				if (VarPublicas.listaAvatares[jugador].width == 5)
				{
					foto.renderer.material.mainTexture = (Texture)VarPublicas.listaAvataresCam[jugador];
				}
				else
				{
					foto.renderer.material.mainTexture = (Texture)VarPublicas.listaAvatares[jugador];
				}
				cabeza.transform.SetParent(ficha.transform, true);
				fichasCabeza.Add(cabeza);
				// Row-major order: players 0 to 2 take the first row and players 3 to 5 the
				// second.
				jugador++;
			}
		}
	}

	/// <summary>
	/// Seven players on a 2 by 4 grid. Four go in the first row at x offsets -1.5, -0.5, 0.5 and
	/// 1.5, and three go in the second.
	/// </summary>
	public virtual void Num7()
	{
		posicionFicha = posicion - new Vector3(1.5f, 0f, 0.5f);
		int jugador = 0;
		for (int i = 0; i < 2; i++)
		{
			for (int j = 0; j < 4; j++)
			{
				// The eighth cell is skipped once jugador reaches num.
				if (jugador >= num)
				{
					continue;
				}
				GameObject ficha = new GameObject(RuntimeServices.op_Addition("Ficha ", j + 1), componentes);
				((MeshFilter)ficha.GetComponent(typeof(MeshFilter))).mesh = malla;
				((MeshCollider)ficha.GetComponent(typeof(MeshCollider))).sharedMesh = malla;
				ficha.renderer.material.color = (Color)VarPublicas.colorGuardado[jugador];
				ficha.transform.position = posicionFicha + new Vector3(j, -0.1f, i);
				ficha.transform.localScale = new Vector3(0.5f, 0.4f, 0.5f);
				ficha.name = (string)RuntimeServices.Coerce(VarPublicas.listaNombres[jugador], typeof(string));
				fichas.Add(ficha);
				GameObject cabeza = new GameObject(RuntimeServices.op_Addition("Ficha ", j + 1), componentes);
				((MeshFilter)cabeza.GetComponent(typeof(MeshFilter))).mesh = mallaCabeza;
				((MeshCollider)cabeza.GetComponent(typeof(MeshCollider))).sharedMesh = mallaCabeza;
				cabeza.renderer.material.color = (Color)VarPublicas.colorGuardado[jugador];
				cabeza.transform.position = posicionFicha + new Vector3(j, 0.4f, i);
				cabeza.transform.localScale = new Vector3(0.7f, 0.05f, 0.7f);
				Vector3 eulerAngles = cabeza.transform.eulerAngles;
				eulerAngles.x = 490f;
				cabeza.transform.eulerAngles = eulerAngles;
				GameObject foto = new GameObject(RuntimeServices.op_Addition("Ficha ", j + 1), componentes);
				((MeshFilter)foto.GetComponent(typeof(MeshFilter))).mesh = mallaCabeza;
				((MeshCollider)foto.GetComponent(typeof(MeshCollider))).sharedMesh = mallaCabeza;
				foto.transform.position = posicionFicha + new Vector3(j, 0.425f, i - 0.04f);
				foto.transform.localScale = new Vector3(0.6f, 0.03f, 0.6f);
				Vector3 eulerAngles2 = foto.transform.eulerAngles;
				eulerAngles2.x = 490f;
				foto.transform.eulerAngles = eulerAngles2;
				foto.transform.SetParent(cabeza.transform, true);
				if (VarPublicas.listaAvatares[jugador].width == 5)
				{
					foto.renderer.material.mainTexture = (Texture)VarPublicas.listaAvataresCam[jugador];
				}
				else
				{
					foto.renderer.material.mainTexture = (Texture)VarPublicas.listaAvatares[jugador];
				}
				cabeza.transform.SetParent(ficha.transform, true);
				fichasCabeza.Add(cabeza);
				jugador++;
			}
			// After the first row the origin moves 0.5 along x. The three pieces of row 1 then sit
			// at x offsets -1, 0 and 1, centred under the four above.
			posicionFicha += new Vector3(0.5f, 0f, 0f);
		}
	}

	/// <summary>
	/// Eight players fill a full 2 by 4 grid. The origin matches Num7, but no cell is skipped and
	/// no row is shifted.
	/// </summary>
	public virtual void Num8()
	{
		posicionFicha = posicion - new Vector3(1.5f, 0f, 0.5f);
		int jugador = 0;
		for (int i = 0; i < 2; i++)
		{
			for (int j = 0; j < 4; j++)
			{
				GameObject ficha = new GameObject(RuntimeServices.op_Addition("Ficha ", j + 1), componentes);
				((MeshFilter)ficha.GetComponent(typeof(MeshFilter))).mesh = malla;
				((MeshCollider)ficha.GetComponent(typeof(MeshCollider))).sharedMesh = malla;
				ficha.renderer.material.color = (Color)VarPublicas.colorGuardado[jugador];
				ficha.transform.position = posicionFicha + new Vector3(j, -0.1f, i);
				ficha.transform.localScale = new Vector3(0.5f, 0.4f, 0.5f);
				ficha.name = (string)RuntimeServices.Coerce(VarPublicas.listaNombres[jugador], typeof(string));
				fichas.Add(ficha);
				GameObject cabeza = new GameObject(RuntimeServices.op_Addition("Ficha ", j + 1), componentes);
				((MeshFilter)cabeza.GetComponent(typeof(MeshFilter))).mesh = mallaCabeza;
				((MeshCollider)cabeza.GetComponent(typeof(MeshCollider))).sharedMesh = mallaCabeza;
				cabeza.renderer.material.color = (Color)VarPublicas.colorGuardado[jugador];
				cabeza.transform.position = posicionFicha + new Vector3(j, 0.4f, i);
				cabeza.transform.localScale = new Vector3(0.7f, 0.05f, 0.7f);
				Vector3 eulerAngles = cabeza.transform.eulerAngles;
				eulerAngles.x = 490f;
				cabeza.transform.eulerAngles = eulerAngles;
				GameObject foto = new GameObject(RuntimeServices.op_Addition("Ficha ", j + 1), componentes);
				((MeshFilter)foto.GetComponent(typeof(MeshFilter))).mesh = mallaCabeza;
				((MeshCollider)foto.GetComponent(typeof(MeshCollider))).sharedMesh = mallaCabeza;
				foto.transform.position = posicionFicha + new Vector3(j, 0.425f, i - 0.04f);
				foto.transform.localScale = new Vector3(0.6f, 0.03f, 0.6f);
				Vector3 eulerAngles2 = foto.transform.eulerAngles;
				eulerAngles2.x = 490f;
				foto.transform.eulerAngles = eulerAngles2;
				foto.transform.SetParent(cabeza.transform, true);
				if (VarPublicas.listaAvatares[jugador].width == 5)
				{
					foto.renderer.material.mainTexture = (Texture)VarPublicas.listaAvataresCam[jugador];
				}
				else
				{
					foto.renderer.material.mainTexture = (Texture)VarPublicas.listaAvatares[jugador];
				}
				cabeza.transform.SetParent(ficha.transform, true);
				fichasCabeza.Add(cabeza);
				// Reaches 8 after the last cell, so each VarPublicas list read here must hold at
				// least eight entries.
				jugador++;
			}
		}
	}

	/// <summary>
	/// Nine players on a full 3 by 3 grid. The (1, 0, 1) shift puts the middle cell, player index
	/// 4, directly over the square.
	/// </summary>
	public virtual void Num9()
	{
		posicionFicha = posicion - new Vector3(1f, 0f, 1f);
		int jugador = 0;
		for (int i = 0; i < 3; i++)
		{
			for (int j = 0; j < 3; j++)
			{
				GameObject ficha = new GameObject(RuntimeServices.op_Addition("Ficha ", j + 1), componentes);
				((MeshFilter)ficha.GetComponent(typeof(MeshFilter))).mesh = malla;
				((MeshCollider)ficha.GetComponent(typeof(MeshCollider))).sharedMesh = malla;
				ficha.renderer.material.color = (Color)VarPublicas.colorGuardado[jugador];
				// Rows run to i = 2, so the grid spans z offsets -1 to +1 from the square.
				ficha.transform.position = posicionFicha + new Vector3(j, -0.1f, i);
				ficha.transform.localScale = new Vector3(0.5f, 0.4f, 0.5f);
				ficha.name = (string)RuntimeServices.Coerce(VarPublicas.listaNombres[jugador], typeof(string));
				fichas.Add(ficha);
				GameObject cabeza = new GameObject(RuntimeServices.op_Addition("Ficha ", j + 1), componentes);
				((MeshFilter)cabeza.GetComponent(typeof(MeshFilter))).mesh = mallaCabeza;
				((MeshCollider)cabeza.GetComponent(typeof(MeshCollider))).sharedMesh = mallaCabeza;
				cabeza.renderer.material.color = (Color)VarPublicas.colorGuardado[jugador];
				cabeza.transform.position = posicionFicha + new Vector3(j, 0.4f, i);
				cabeza.transform.localScale = new Vector3(0.7f, 0.05f, 0.7f);
				Vector3 eulerAngles = cabeza.transform.eulerAngles;
				eulerAngles.x = 490f;
				cabeza.transform.eulerAngles = eulerAngles;
				GameObject foto = new GameObject(RuntimeServices.op_Addition("Ficha ", j + 1), componentes);
				((MeshFilter)foto.GetComponent(typeof(MeshFilter))).mesh = mallaCabeza;
				((MeshCollider)foto.GetComponent(typeof(MeshCollider))).sharedMesh = mallaCabeza;
				foto.transform.position = posicionFicha + new Vector3(j, 0.425f, i - 0.04f);
				foto.transform.localScale = new Vector3(0.6f, 0.03f, 0.6f);
				Vector3 eulerAngles2 = foto.transform.eulerAngles;
				eulerAngles2.x = 490f;
				foto.transform.eulerAngles = eulerAngles2;
				foto.transform.SetParent(cabeza.transform, true);
				if (VarPublicas.listaAvatares[jugador].width == 5)
				{
					foto.renderer.material.mainTexture = (Texture)VarPublicas.listaAvataresCam[jugador];
				}
				else
				{
					foto.renderer.material.mainTexture = (Texture)VarPublicas.listaAvatares[jugador];
				}
				cabeza.transform.SetParent(ficha.transform, true);
				fichasCabeza.Add(cabeza);
				jugador++;
			}
		}
	}

	/// <summary>
	/// Ten players on a 3 by 4 grid. Rows 0 and 1 take four each, and the last row takes the
	/// remaining two.
	/// </summary>
	public virtual void Num10()
	{
		posicionFicha = posicion - new Vector3(1.5f, 0f, 1f);
		int jugador = 0;
		for (int i = 0; i < 3; i++)
		{
			for (int j = 0; j < 4; j++)
			{
				// Cells past the tenth player are skipped, leaving two cells of the last row
				// empty.
				if (jugador >= num)
				{
					continue;
				}
				GameObject ficha = new GameObject(RuntimeServices.op_Addition("Ficha ", j + 1), componentes);
				((MeshFilter)ficha.GetComponent(typeof(MeshFilter))).mesh = malla;
				((MeshCollider)ficha.GetComponent(typeof(MeshCollider))).sharedMesh = malla;
				ficha.renderer.material.color = (Color)VarPublicas.colorGuardado[jugador];
				ficha.transform.position = posicionFicha + new Vector3(j, -0.1f, i);
				ficha.transform.localScale = new Vector3(0.5f, 0.4f, 0.5f);
				ficha.name = (string)RuntimeServices.Coerce(VarPublicas.listaNombres[jugador], typeof(string));
				fichas.Add(ficha);
				GameObject cabeza = new GameObject(RuntimeServices.op_Addition("Ficha ", j + 1), componentes);
				((MeshFilter)cabeza.GetComponent(typeof(MeshFilter))).mesh = mallaCabeza;
				((MeshCollider)cabeza.GetComponent(typeof(MeshCollider))).sharedMesh = mallaCabeza;
				cabeza.renderer.material.color = (Color)VarPublicas.colorGuardado[jugador];
				cabeza.transform.position = posicionFicha + new Vector3(j, 0.4f, i);
				cabeza.transform.localScale = new Vector3(0.7f, 0.05f, 0.7f);
				Vector3 eulerAngles = cabeza.transform.eulerAngles;
				eulerAngles.x = 490f;
				cabeza.transform.eulerAngles = eulerAngles;
				GameObject foto = new GameObject(RuntimeServices.op_Addition("Ficha ", j + 1), componentes);
				((MeshFilter)foto.GetComponent(typeof(MeshFilter))).mesh = mallaCabeza;
				((MeshCollider)foto.GetComponent(typeof(MeshCollider))).sharedMesh = mallaCabeza;
				foto.transform.position = posicionFicha + new Vector3(j, 0.425f, i - 0.04f);
				foto.transform.localScale = new Vector3(0.6f, 0.03f, 0.6f);
				Vector3 eulerAngles2 = foto.transform.eulerAngles;
				eulerAngles2.x = 490f;
				foto.transform.eulerAngles = eulerAngles2;
				foto.transform.SetParent(cabeza.transform, true);
				if (VarPublicas.listaAvatares[jugador].width == 5)
				{
					foto.renderer.material.mainTexture = (Texture)VarPublicas.listaAvataresCam[jugador];
				}
				else
				{
					foto.renderer.material.mainTexture = (Texture)VarPublicas.listaAvatares[jugador];
				}
				cabeza.transform.SetParent(ficha.transform, true);
				fichasCabeza.Add(cabeza);
				jugador++;
			}
			// The shift happens after row 1 is built, so it only moves row 2. The origin's x
			// offset becomes -1.5 + 1 = -0.5, putting the two pieces at -0.5 and 0.5, centred
			// under the rows of four.
			if (i == 1)
			{
				posicionFicha += new Vector3(1f, 0f, 0f);
			}
		}
	}

	/// <summary>
	/// Eleven players on a 3 by 4 grid: two full rows of four and a last row of three.
	/// </summary>
	public virtual void Num11()
	{
		posicionFicha = posicion - new Vector3(1.5f, 0f, 1f);
		int jugador = 0;
		for (int i = 0; i < 3; i++)
		{
			for (int j = 0; j < 4; j++)
			{
				// The twelfth cell, the last one of row 2, is skipped because jugador already
				// equals num.
				if (jugador >= num)
				{
					continue;
				}
				GameObject ficha = new GameObject(RuntimeServices.op_Addition("Ficha ", j + 1), componentes);
				((MeshFilter)ficha.GetComponent(typeof(MeshFilter))).mesh = malla;
				((MeshCollider)ficha.GetComponent(typeof(MeshCollider))).sharedMesh = malla;
				ficha.renderer.material.color = (Color)VarPublicas.colorGuardado[jugador];
				ficha.transform.position = posicionFicha + new Vector3(j, -0.1f, i);
				ficha.transform.localScale = new Vector3(0.5f, 0.4f, 0.5f);
				ficha.name = (string)RuntimeServices.Coerce(VarPublicas.listaNombres[jugador], typeof(string));
				fichas.Add(ficha);
				GameObject cabeza = new GameObject(RuntimeServices.op_Addition("Ficha ", j + 1), componentes);
				((MeshFilter)cabeza.GetComponent(typeof(MeshFilter))).mesh = mallaCabeza;
				((MeshCollider)cabeza.GetComponent(typeof(MeshCollider))).sharedMesh = mallaCabeza;
				cabeza.renderer.material.color = (Color)VarPublicas.colorGuardado[jugador];
				cabeza.transform.position = posicionFicha + new Vector3(j, 0.4f, i);
				cabeza.transform.localScale = new Vector3(0.7f, 0.05f, 0.7f);
				Vector3 eulerAngles = cabeza.transform.eulerAngles;
				eulerAngles.x = 490f;
				cabeza.transform.eulerAngles = eulerAngles;
				GameObject foto = new GameObject(RuntimeServices.op_Addition("Ficha ", j + 1), componentes);
				((MeshFilter)foto.GetComponent(typeof(MeshFilter))).mesh = mallaCabeza;
				((MeshCollider)foto.GetComponent(typeof(MeshCollider))).sharedMesh = mallaCabeza;
				foto.transform.position = posicionFicha + new Vector3(j, 0.425f, i - 0.04f);
				foto.transform.localScale = new Vector3(0.6f, 0.03f, 0.6f);
				Vector3 eulerAngles2 = foto.transform.eulerAngles;
				eulerAngles2.x = 490f;
				foto.transform.eulerAngles = eulerAngles2;
				foto.transform.SetParent(cabeza.transform, true);
				if (VarPublicas.listaAvatares[jugador].width == 5)
				{
					foto.renderer.material.mainTexture = (Texture)VarPublicas.listaAvataresCam[jugador];
				}
				else
				{
					foto.renderer.material.mainTexture = (Texture)VarPublicas.listaAvatares[jugador];
				}
				cabeza.transform.SetParent(ficha.transform, true);
				fichasCabeza.Add(cabeza);
				jugador++;
			}
			// Moving row 2 by 0.5 before it is built puts its three pieces at x offsets -1, 0 and
			// 1.
			if (i == 1)
			{
				posicionFicha += new Vector3(0.5f, 0f, 0f);
			}
		}
	}

	/// <summary>
	/// Twelve players fill the full 3 by 4 grid at x offsets -1.5 to 1.5 and z offsets -1 to 1,
	/// with no skip and no row shift.
	/// </summary>
	public virtual void Num12()
	{
		posicionFicha = posicion - new Vector3(1.5f, 0f, 1f);
		int jugador = 0;
		for (int i = 0; i < 3; i++)
		{
			for (int j = 0; j < 4; j++)
			{
				GameObject ficha = new GameObject(RuntimeServices.op_Addition("Ficha ", j + 1), componentes);
				((MeshFilter)ficha.GetComponent(typeof(MeshFilter))).mesh = malla;
				((MeshCollider)ficha.GetComponent(typeof(MeshCollider))).sharedMesh = malla;
				ficha.renderer.material.color = (Color)VarPublicas.colorGuardado[jugador];
				ficha.transform.position = posicionFicha + new Vector3(j, -0.1f, i);
				ficha.transform.localScale = new Vector3(0.5f, 0.4f, 0.5f);
				ficha.name = (string)RuntimeServices.Coerce(VarPublicas.listaNombres[jugador], typeof(string));
				fichas.Add(ficha);
				GameObject cabeza = new GameObject(RuntimeServices.op_Addition("Ficha ", j + 1), componentes);
				((MeshFilter)cabeza.GetComponent(typeof(MeshFilter))).mesh = mallaCabeza;
				((MeshCollider)cabeza.GetComponent(typeof(MeshCollider))).sharedMesh = mallaCabeza;
				cabeza.renderer.material.color = (Color)VarPublicas.colorGuardado[jugador];
				cabeza.transform.position = posicionFicha + new Vector3(j, 0.4f, i);
				cabeza.transform.localScale = new Vector3(0.7f, 0.05f, 0.7f);
				Vector3 eulerAngles = cabeza.transform.eulerAngles;
				eulerAngles.x = 490f;
				cabeza.transform.eulerAngles = eulerAngles;
				GameObject foto = new GameObject(RuntimeServices.op_Addition("Ficha ", j + 1), componentes);
				((MeshFilter)foto.GetComponent(typeof(MeshFilter))).mesh = mallaCabeza;
				((MeshCollider)foto.GetComponent(typeof(MeshCollider))).sharedMesh = mallaCabeza;
				foto.transform.position = posicionFicha + new Vector3(j, 0.425f, i - 0.04f);
				foto.transform.localScale = new Vector3(0.6f, 0.03f, 0.6f);
				Vector3 eulerAngles2 = foto.transform.eulerAngles;
				eulerAngles2.x = 490f;
				foto.transform.eulerAngles = eulerAngles2;
				foto.transform.SetParent(cabeza.transform, true);
				if (VarPublicas.listaAvatares[jugador].width == 5)
				{
					foto.renderer.material.mainTexture = (Texture)VarPublicas.listaAvataresCam[jugador];
				}
				else
				{
					foto.renderer.material.mainTexture = (Texture)VarPublicas.listaAvatares[jugador];
				}
				cabeza.transform.SetParent(ficha.transform, true);
				fichasCabeza.Add(cabeza);
				// Ends at 12, so index 11 is the highest entry read from each VarPublicas list.
				jugador++;
			}
		}
	}

	public virtual void Main()
	{
	}
}
