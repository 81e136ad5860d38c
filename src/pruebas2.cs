/*
 * Draws the player list with the immediate-mode GUI. It has two modes, chosen by estadoJugador. In
 * list mode, each row has an avatar button, a name button that enters edit mode, and a brush
 * button that cycles the row's colour. In edit mode, the chosen row becomes a focused text field,
 * and clicking another row saves the current name first. COMENZAR saves and returns to list mode.
 */
using System;
using UnityEngine;

[Serializable]
public class pruebas2 : MonoBehaviour
{
	private Rect posArea;

	private Vector2 scroll;

	private GUILayoutOption[] opScroll;

	private GUILayoutOption[] opBoton;

	private GUILayoutOption[] opPincel;

	private string[] nombreJugador;

	private bool estadoJugador;

	private int codigoJugador;

	public GameObject ponerColor;

	public GameObject quitarColor;

	public int contColor;

	public Color[] listarColores;

	public Texture2D[] colorTextura;

	public GameObject menu;

	public GUISkin guiskin;

	public GUIStyle skinBotonesTrans;

	public GUIStyle skinPincel;

	public GUIStyle[] skinColorBoton;

	public int[] contaScroll;

	public GUIStyle skinAvatar;

	public GameObject scriptAvatar;

	private GUILayoutOption[] opAvatar;

	public pruebas2()
	{
		// The area is computed from the screen size when the component is constructed. For
		// example, an 800-pixel-wide screen gives x 275 and width 595.
		posArea = new Rect(Screen.width / 2 - 125, 70f, Screen.width / 2 + 195, Screen.height - 145);
		scroll = Vector2.zero;
		opScroll = new GUILayoutOption[2]
		{
			GUILayout.Width(300),
			GUILayout.Height(posArea.height)
		};
		opBoton = new GUILayoutOption[2]
		{
			GUILayout.Width(200),
			GUILayout.Height(60)
		};
		opPincel = new GUILayoutOption[2]
		{
			GUILayout.Width(60),
			GUILayout.Height(60)
		};
		nombreJugador = new string[12]
		{
			"Jugador 1",
			"Jugador 2",
			"Jugador 3",
			"Jugador 4",
			"Jugador 5",
			"Jugador 6",
			"Jugador 7",
			"Jugador 8",
			"Jugador 9",
			"Jugador 10",
			"Jugador 11",
			"Jugador 12"
		};
		listarColores = new Color[8]
		{
			Color.yellow,
			Color.cyan,
			Color.blue,
			Color.green,
			Color.magenta,
			Color.red,
			Color.white,
			Color.black
		};
		opAvatar = new GUILayoutOption[2]
		{
			GUILayout.Width(60),
			GUILayout.Height(60)
		};
	}

	public virtual void Start()
	{
	}

	public virtual void OnGUI()
	{
		GUI.skin = guiskin;
		GUILayout.BeginArea(posArea);
		scroll = GUILayout.BeginScrollView(scroll, opScroll);
		// Rows follow the shared player count. skinColorBoton, contaScroll and
		// VarPublicas.listaAvatar each need at least that many entries.
		for (int i = 0; i < VarPublicas.num; i++)
		{
			GUILayout.BeginHorizontal();
			if (!estadoJugador)
			{
				if (GUILayout.Button(string.Empty, VarPublicas.listaAvatar[i], opAvatar))
				{
					VarPublicas.avatarJugador = i;
					scriptAvatar.SetActive(true);
				}
				// The negative spaces pull the next control left so that it overlaps the previous
				// one.
				GUILayout.Space(-48f);
				if (GUILayout.Button(nombreJugador[i], skinColorBoton[i], opBoton))
				{
					scriptAvatar.SetActive(false);
					codigoJugador = i;
					// Scrolls to the offset set for this row, then hides the menu while names are
					// being edited.
					scroll = new Vector2(0f, contaScroll[i]);
					menu.SetActive(false);
					estadoJugador = true;
				}
				GUILayout.Space(-20f);
				if (GUILayout.Button(string.Empty, skinPincel, opPincel))
				{
					scriptAvatar.SetActive(false);
					// contColor is shared by all rows, so each brush press moves to the next of
					// the 8 colours whatever row was pressed last. For example, 7 becomes 8, which
					// wraps to 0, giving yellow.
					contColor++;
					if (contColor >= 8)
					{
						contColor = 0;
					}
					skinColorBoton[i].normal.background = colorTextura[contColor];
					skinColorBoton[i].hover.background = colorTextura[contColor];
					VarPublicas.colorGuardado[i] = listarColores[contColor];
				}
			}
			if (estadoJugador)
			{
				if (GUILayout.Button(string.Empty, VarPublicas.listaAvatar[i], opAvatar))
					VarPublicas.avatarJugador = i;
				GUILayout.Space(-48f);
				if (codigoJugador == i)
				{
					GUI.skin.textField = skinColorBoton[i];
					GUI.SetNextControlName("editar");
					// Names are limited to 10 characters. The field is named and focused each
					// frame so typing goes to it straight away.
					nombreJugador[i] = GUILayout.TextField(nombreJugador[i], 10, opBoton);
					GUI.FocusControl("editar");
				}
				else if (GUILayout.Button(nombreJugador[i], skinBotonesTrans, opBoton))
				{
					// Saves the row being left before switching, so edits are not lost when
					// another row is picked.
					VarPublicas.listaNombres[codigoJugador] = nombreJugador[codigoJugador];
					codigoJugador = i;
					scroll = new Vector2(0f, contaScroll[i]);
				}
			}
			GUILayout.EndHorizontal();
		}
		GUILayout.EndScrollView();
		GUILayout.EndArea();
		if (estadoJugador && GUI.Button(new Rect(Screen.width / 2 - 125, Screen.height - 50, 200f, 40f), "COMENZAR"))
		{
			menu.SetActive(true);
			// The row being edited is saved to the shared name list; a row left for another was saved then.
			VarPublicas.listaNombres[codigoJugador] = nombreJugador[codigoJugador];
			estadoJugador = false;
		}
	}
}
