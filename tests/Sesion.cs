// A new game session on the host, its output kept for the test to read.
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Every test builds a Sesion, which resets the static game state that all tests share; for that
/// reason, tests in the assembly run one at a time.
/// </summary>
public sealed class Sesion
{
	readonly StringWriter salida = new StringWriter();

	/// <summary>
	/// Gives every slot a green colour, a 5 by 5 placeholder avatar and a new camera texture, then
	/// restarts the engine into the level.
	/// </summary>
	public Sesion(int nivel, int jugadores = 2)
	{
		VarPublicas.num = jugadores;
		VarPublicas.tableroGrande = VarPublicas.musicaON = false;
		VarPublicas.mostrarCompania = true;
		new cogerNombreActual().RestaurarNombres();
		for (int i = 0; i < 12; i++)
		{
			VarPublicas.colorGuardado[i] = new Color32(0, 255, 0, 255);
			VarPublicas.listaAvatares[i] = new Texture2D(5, 5);
			VarPublicas.listaAvataresCam[i] = new WebCamTexture();
		}
		Motor.Reiniciar();
		Motor.Salida = salida;
		Host = new Anfitrion(nivel);
	}

	public Anfitrion Host { get; }

	/// <summary>Runs the commands and returns what they printed.</summary>
	public string Orden(params string[] lineas)
	{
		// Marks where the output ends, so only the text printed by these commands is returned.
		int desde = salida.GetStringBuilder().Length;
		foreach (var l in lineas) Host.Orden(l);
		return salida.ToString().Substring(desde);
	}

	/// <summary>
	/// Returns the first component of type T among the engine's objects; First throws if none has
	/// one.
	/// </summary>
	public static T Script<T>() where T : Component => Motor.Objetos.Select(o => o.GetComponent<T>()).First(x => x != null);

	public static GameObject Obj(string nombre) => GameObject.Find(nombre);
}
