/*
 * Sets the label style to white 20-point text at start and draws the "Jugadores:" label on each
 * GUI pass.
 */
using UnityEngine;

public class NOUSOmenuDeJuego : MonoBehaviour {
public GUIStyle fuente;

public void Start () {
fuente.normal.textColor = Color.white;
fuente.fontSize = 20;
}

public void Update () {

}

public void OnGUI(){
 GUI.Label(new Rect(Screen.width/4, 40, 80, 30), "Jugadores:",fuente);

}


}
