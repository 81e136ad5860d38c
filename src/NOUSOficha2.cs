using UnityEngine;

public class NOUSOficha2 : MonoBehaviour {
public Texture fondo;
public GUILayoutOption[] opciones = new GUILayoutOption[] { GUILayout.Width(150), GUILayout.Height(20) };

public int cont;


public void Start () {

}

public void Update () {

}

public void OnGUI() {
 
  int i = 0;
  GUILayout.BeginArea(new Rect(Screen.width/8, Screen.height/4, Screen.width - Screen.width/8, Screen.height - Screen.height/8));
  
  
  
  // Puts two buttons on each horizontal row. cont counts the buttons in the open row and resets
  // after the row is closed; the last row closes even with one button.
  for(i=0; i<VarPublicas.num; i++){
  
  if (cont == 0){
  GUILayout.BeginHorizontal();
  print ("BEGIN " + i);
 
  
  }
  
  GUILayout.Button("Player " + i, opciones);
  
  cont ++;
  
  
  if (cont == 2 || i == VarPublicas.num - 1){
    GUILayout.EndHorizontal();
  print ("BEGIN " + i);
   cont = 0;
   }
  
  }
  GUILayout.EndArea();
  
}



}
