/*
 * Draws minus and plus buttons around a label showing the shared player count VarPublicas.num, and
 * keeps that count between 2 and 12.
 */
using UnityEngine;
[System.Serializable]
public class NumberStepper : MonoBehaviour
{
    #pragma warning disable 219
    public GUIStyle estiloSuma;
    public GUIStyle estiloResta;
    public GUIStyle estiloLabel;
    
    public void  OnGUI ()
    {
        GUILayout.BeginArea(new Rect(Screen.width/2-50, 10,150,50));
        GUILayout.BeginHorizontal();
        // The button call runs first, so the button is still drawn at the limit; the && only
        // blocks the decrement.
        if(GUILayout.Button("",estiloResta)&& VarPublicas.num > 2)
            VarPublicas.num--;

        // Negative spacing pulls the label 18 pixels toward each button so they overlap.
        GUILayout.Space(-18);
        GUILayout.Label(VarPublicas.num.ToString(), estiloLabel);
        GUILayout.Space(-18);
        
        if(GUILayout.Button("",estiloSuma)&& VarPublicas.num < 12)
            VarPublicas.num++;
              
        GUILayout.EndHorizontal();
        GUILayout.EndArea();

    }
}
