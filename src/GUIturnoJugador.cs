/*
 * Shows whose turn it is: every frame it reads indicarJugador.cont and copies that player's saved
 * color, name and avatar from the shared VarPublicas lists into the UI image, the text and the
 * avatar renderer's texture.
 */
using UnityEngine;
using System; // Enum type
using UnityEngine.UI; // Image

[System.Serializable]
public class GUIturnoJugador : MonoBehaviour
{
	
	
	/* Variables Importantes SEGURO */
	public Image imagenJugador;
	public Text nombreJugador;
	public GameObject canvasJugador;
	
	private Color32 colorImagenJugador;
	
	private GuiJuego scriptGUI;
	private Rotar scriptRotar;
	public GameObject camaraPov;
	private indicarJugador scriptIndicarJugador;
	private int num;
	public GameObject avatarCamTotal;
	
	public virtual void  Start()
	{
		
		scriptIndicarJugador = (gameObject.GetComponent("indicarJugador") as indicarJugador);
		scriptGUI = (gameObject.GetComponent("GuiJuego") as GuiJuego);
		scriptRotar = (camaraPov.gameObject.GetComponent("Rotar") as Rotar);		
		num = VarPublicas.num;
		// The player canvas starts hidden.
		canvasJugador.SetActive(false);
		
		
	}
	
	
	
	public virtual void  Update()
	{
		
		colorImagenJugador = VarPublicas.colorGuardado[scriptIndicarJugador.cont];
		imagenJugador.color = colorImagenJugador;
		
		nombreJugador.text =  (string) VarPublicas.listaNombres[scriptIndicarJugador.cont];
		// A stored avatar 5 pixels wide makes it use the texture at the same index in
		// listaAvataresCam instead of the stored avatar.
		if(VarPublicas.listaAvatares[scriptIndicarJugador.cont].width == 5) //Es avatar de camara
			avatarCamTotal.GetComponent<Renderer>().material.mainTexture = VarPublicas.listaAvataresCam[scriptIndicarJugador.cont];
		else
			avatarCamTotal.GetComponent<Renderer>().material.mainTexture = VarPublicas.listaAvatares[scriptIndicarJugador.cont];
	}
	
	
	public virtual void  Main()
	{
	}
}
