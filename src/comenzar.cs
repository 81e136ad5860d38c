/*
 * Start-screen control. Dragging the slider to its maximum of 10 swaps the thumb texture and calls
 * Comenzar. Comenzar copies each active player's saved color and button style from the
 * listarJugadores script into the shared VarPublicas arrays, then loads scene 1. Start must first
 * fetch that script from the linked object and center this object's yellow GUITexture.
 */
using UnityEngine;
[System.Serializable]
public class comenzar : MonoBehaviour
{
    public GUISkin skin;
    public Texture2D textura2d;
    public Texture2D textura2d2;
    public GUIStyle birra;
    public float posBarra;
    private listarJugadores scriptListarJugadores;
    public GameObject listarJugadores;
    
    public void  Start ()
    {
        // Looked up by type-name string; the as cast gives null if the component is absent.
        scriptListarJugadores=this.listarJugadores.gameObject.GetComponent("listarJugadores") as listarJugadores;
        guiTexture.color = Color.yellow;
        guiTexture.pixelInset = new Rect(Screen.width/2-75, 30, 150,  45);
    }
    
    public void Comenzar ()
    {
         // Covers only the first num players; since num is at most 12, i stays within the 12-slot
         // arrays.
         for(var i=0;i<VarPublicas.num;i++)
        {
        VarPublicas.coloresGuardados.Add(VarPublicas.colorGuardado[i]);
        VarPublicas.turnoJugador[i]=scriptListarJugadores.skinColorBoton[i];
        }
        Application.LoadLevel (1);
    }
    
    public void OnMouseUp ()
    {
        guiTexture.color = Color.yellow;
    }
    
    public void OnGUI ()
    {
        GUI.skin = skin;
      
        GUI.Label(new Rect(Screen.width/2+100,Screen.height-70,60,60), "", birra);
        
        // The value from 0 to 10 is kept in posBarra between frames.
        posBarra=GUI.HorizontalSlider(new Rect(Screen.width/2-100, Screen.height-45, 200, 100), posBarra, 0.0f, 10);
        if(posBarra==10)
        {
            // Changing the skin's thumb style affects every slider drawn with this skin.
            GUI.skin.horizontalSliderThumb.normal.background=textura2d;
            Comenzar();

        }
        else
        {
            GUI.skin.horizontalSliderThumb.normal.background=textura2d2;
        }  
    }
}
