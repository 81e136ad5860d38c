/*
 * Lays out a grid of "Jugador n" buttons, two per row, sized by the shared VarPublicas.num. Each
 * branch of OnGUI covers a pair of counts and writes the full rows below that pair by hand. It
 * then loops over the last row from the pair's first number up to num. Button clicks are not read,
 * so the grid only shows how many players there are.
 */
using UnityEngine;

public class CodigoBotones : MonoBehaviour {
public Texture fondo;
/// <summary>
/// Every button is 150 by 20 pixels; these options are passed to each Button call.
/// </summary>
public GUILayoutOption[] opciones = new GUILayoutOption[] { GUILayout.Width(150), GUILayout.Height(20) };

public void Start () {

}

public void Update () {

}


public void OnGUI() {
 
  int i = 0;
  // The area starts one eighth across and one quarter down; on an 800 by 600 screen it is the rect
  // (100, 150, 700, 525).
  GUILayout.BeginArea(new Rect(Screen.width/8, Screen.height/4, Screen.width - Screen.width/8, Screen.height - Screen.height/8));
  
       // Counts below 3, including 0, 1 and negative values, still show two buttons, Jugador 1 and
       // Jugador 2.
       if (VarPublicas.num < 3){
   GUILayout.BeginHorizontal();
       
           for(i=1; i<3; i++ ){
       GUILayout.Button("Jugador " + i, opciones);
        
           } 
         GUILayout.EndHorizontal();
       }

        else if (VarPublicas.num >= 3 &&  VarPublicas.num < 5 ){
          GUILayout.BeginHorizontal();
       
       	  GUILayout.Button("Jugador 1", opciones);
          GUILayout.Button("Jugador 2", opciones);
		GUILayout.EndHorizontal();

          GUILayout.BeginHorizontal();
          i=3;
           // For num 3 the loop adds only Jugador 3; for num 4 it adds Jugador 3 and 4 to the same
           // row.
           for(i=3; i<=VarPublicas.num; i++ ){
          GUILayout.Button("Jugador " + i, opciones);
        
           } 
        GUILayout.EndHorizontal();
       }


        else if (VarPublicas.num >= 5 &&  VarPublicas.num < 7 ){
           GUILayout.BeginHorizontal();
       
          GUILayout.Button("Jugador 1", opciones);
          GUILayout.Button("Jugador 2", opciones);
        GUILayout.EndHorizontal();

         GUILayout.BeginHorizontal();
          GUILayout.Button("Jugador 3", opciones);
          GUILayout.Button("Jugador 4", opciones);
        GUILayout.EndHorizontal();

         GUILayout.BeginHorizontal();
          i=5;
           // With num 6 the rows read 1-2, 3-4, 5-6; with num 5 the last row holds Jugador 5
           // alone.
           for(i=5; i<=VarPublicas.num; i++ ){
          GUILayout.Button("Jugador " + i, opciones);
        
           } 
        GUILayout.EndHorizontal();
       }

        else if (VarPublicas.num >= 7 &&  VarPublicas.num < 9 ){
           GUILayout.BeginHorizontal();
       
          GUILayout.Button("Jugador 1", opciones);
          GUILayout.Button("Jugador 2", opciones);
        GUILayout.EndHorizontal();

         GUILayout.BeginHorizontal();
          GUILayout.Button("Jugador 3", opciones);
          GUILayout.Button("Jugador 4", opciones);
        GUILayout.EndHorizontal();

         GUILayout.BeginHorizontal();
          GUILayout.Button("Jugador 5", opciones);
          GUILayout.Button("Jugador 6", opciones);
        GUILayout.EndHorizontal();

         GUILayout.BeginHorizontal();
          i=7;
           for(i=7; i<=VarPublicas.num; i++ ){
          GUILayout.Button("Jugador " + i, opciones);
        
           } 
        GUILayout.EndHorizontal();
       }

        else if (VarPublicas.num >= 9 &&  VarPublicas.num < 11 ){
           GUILayout.BeginHorizontal();
       
          GUILayout.Button("Jugador 1", opciones);
          GUILayout.Button("Jugador 2", opciones);
        GUILayout.EndHorizontal();

         GUILayout.BeginHorizontal();
          GUILayout.Button("Jugador 3", opciones);
          GUILayout.Button("Jugador 4", opciones);
        GUILayout.EndHorizontal();

         GUILayout.BeginHorizontal();
          GUILayout.Button("Jugador 5", opciones);
          GUILayout.Button("Jugador 6", opciones);
        GUILayout.EndHorizontal();

         GUILayout.BeginHorizontal();
          GUILayout.Button("Jugador 7", opciones);
          GUILayout.Button("Jugador 8", opciones);
        GUILayout.EndHorizontal();

         GUILayout.BeginHorizontal();
          i=9;
           // After four fixed rows, num 9 fills the fifth row with Jugador 9 only and num 10 adds
           // Jugador 10 beside it.
           for(i=9; i<=VarPublicas.num; i++ ){
          GUILayout.Button("Jugador " + i, opciones);
        
           } 
        GUILayout.EndHorizontal();
       }

        else if (VarPublicas.num >= 11 && VarPublicas.num <= 12 ){
          // Eleven and twelve are the largest counts drawn; any num above 12 matches no branch and
          // leaves the area empty.
          GUILayout.BeginHorizontal();
       
          GUILayout.Button("Jugador 1", opciones);
          GUILayout.Button("Jugador 2", opciones);
        GUILayout.EndHorizontal();

         GUILayout.BeginHorizontal();
          GUILayout.Button("Jugador 3", opciones);
          GUILayout.Button("Jugador 4", opciones);
        GUILayout.EndHorizontal();

         GUILayout.BeginHorizontal();
          GUILayout.Button("Jugador 5", opciones);
          GUILayout.Button("Jugador 6", opciones);
        GUILayout.EndHorizontal();

         GUILayout.BeginHorizontal();
          GUILayout.Button("Jugador 7", opciones);
          GUILayout.Button("Jugador 8", opciones);
        GUILayout.EndHorizontal();

         GUILayout.BeginHorizontal();
          GUILayout.Button("Jugador 9", opciones);
          GUILayout.Button("Jugador 10", opciones);
        GUILayout.EndHorizontal();

         GUILayout.BeginHorizontal();
          i=11;
           for(i=11; i<=VarPublicas.num; i++ ){

          GUILayout.Button("Jugador " + i, opciones);
        
           } 
        GUILayout.EndHorizontal();
       }

  // Every branch closes its own horizontal groups before this point, so BeginArea and EndArea stay
  // balanced whichever branch ran.
  GUILayout.EndArea();
  
}



}
