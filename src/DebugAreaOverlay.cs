/*
 * Draws an empty GUI area with the `area` style at depth 0, and prints a console message on every
 * OnGUI call.
 */
using UnityEngine;
[System.Serializable]
public class DebugAreaOverlay : MonoBehaviour
{
    /// <summary>
    /// Computed once from the screen size when the component is created.
    /// </summary>
    private Rect posArea= new Rect(Screen.width/2 - 220,  70,  90,  Screen.height - 145);
    public GUIStyle area ;
    
    public void  OnGUI ()
    {
        GUI.depth = 0;
        GUILayout.BeginArea(posArea, area);
        print("Algo");
        GUILayout.EndArea();
    }
}
