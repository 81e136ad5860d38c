/*
 * Raises the shared player count VarPublicas.num by one on each mouse press, never past 12. Its
 * own GUITexture turns white while held and returns to color on release. Update re-anchors two
 * GUITextures near the top center every frame, and OnGUI shows the current count.
 */
using UnityEngine;

public class AñadeJugador : MonoBehaviour {

public GUIStyle estiloTexto;
public GUIStyle estiloJugadores;
public Color color;
public GUITexture guitext;
 
   // Use this for initialization
   public void Start () {

   }
   
   
	public void OnMouseDown() {
	print("HOLA");
	guiTexture.color = Color.white;
	   if (VarPublicas.num < 12){
			   	VarPublicas.num = VarPublicas.num + 1;
			   }
				}
	
	public void OnMouseUp() {
		guiTexture.color = color;
		
					}
	

   public void Update () {
  
  guitext.pixelInset = new Rect(Screen.width/2 + 35, Screen.height-61, 50,50);
  guiTexture.pixelInset = new Rect(Screen.width/2 + 67, Screen.height-61, 50,50);
   	
   }
   
   //ONGUI
   public void OnGUI() {
   
   GUI.BeginGroup(new Rect((Screen.width/2) - 100,4, Screen.width/2 + 150,80));
   
   GUI.Label(new Rect(0,0,50,50),"Jugadores", estiloJugadores);
   GUI.Label(new Rect(150,0,50,50),VarPublicas.num.ToString(),estiloTexto);
   
   GUI.EndGroup();
   
   }
}
