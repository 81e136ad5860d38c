using UnityEngine;
using Xunit;

public class AntiguosTests
{
	[Fact]
	public void Los_contadores_IMGUI_mantienen_de_2_a_12_jugadores()
	{
		var s = new Sesion(1);
		var paso = new GameObject("Stepper").AddComponent<NumberStepper>();
		for (int i = 0; i < 12; i++) { GUI.Encolar("Button", 1, true); Motor.Frame(); }
		Assert.Equal(12, VarPublicas.num);
		for (int i = 0; i < 12; i++) { GUI.Encolar("Button", 0, true); Motor.Frame(); }
		Assert.Equal(2, VarPublicas.num);
		Object.Destroy(paso.gameObject);

		var mas = new GameObject("Mas", typeof(GUITexture));
		var guitext = mas.AddComponent<AñadeJugador>();
		guitext.guitext = new GameObject("Etiqueta", typeof(GUITexture)).guiTexture;
		var menos = new GameObject("Menos", typeof(GUITexture));
		menos.AddComponent<quitaJugador>();
		for (int i = 0; i < 12; i++) { Motor.Enviar(mas, "OnMouseDown"); Motor.Enviar(mas, "OnMouseUp"); }
		Assert.Equal(12, VarPublicas.num);
		for (int i = 0; i < 12; i++) { Motor.Enviar(menos, "OnMouseDown"); Motor.Frame(); }
		Assert.Equal(2, VarPublicas.num);

		var toque = new GameObject("Toque").AddComponent<TouchNumberControls>();
		toque.suma = new GameObject("Suma", typeof(GUITexture)).guiTexture;
		toque.resta = new GameObject("Resta", typeof(GUITexture)).guiTexture;
		Motor.Frame();
		Input.Tocar(new Touch { position = new Vector2(Screen.width / 2 + 30, Screen.height - 40), phase = TouchPhase.Began });
		Motor.Frame();
		Assert.Equal(3, VarPublicas.num);
		Assert.Equal(Color.yellow, toque.suma.color);
		for (int i = 0; i < 3; i++)
		{
			Input.Tocar(new Touch { position = new Vector2(Screen.width / 2 - 30, Screen.height - 40), phase = TouchPhase.Began });
			Motor.Frame();
		}
		Assert.Equal(2, VarPublicas.num);
		Assert.Equal(0, Motor.Errores);
	}
}
