/*
 * Draws two empty 80-pixel-tall styled bands across the top and bottom edges of the screen.
 */
using UnityEngine;
[System.Serializable]
public class ScreenEdgeBars : MonoBehaviour
{
    public GUIStyle topStyle;
    public GUIStyle buttomStyle;
    
    public void  OnGUI ()
    {
        // Lower GUI depth draws on top, so these bands sit behind GUI drawn at depth 0.
        GUI.depth = 2;
        GUILayout.BeginArea(new Rect(0, 0, Screen.width, 80), topStyle);
        GUILayout.EndArea();
        GUILayout.BeginArea(new Rect(0, Screen.height - 80, Screen.width, 80), buttomStyle);
        GUILayout.EndArea();
    }
}
