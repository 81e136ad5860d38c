/*
 * Shows the shared player count VarPublicas.num as a label and lets two touch buttons change it,
 * keeping it from 2 to 12. Start positions the minus and plus GUITextures once. Update then reads
 * only the first touch. On that touch's Began phase it steps the count and tints the touched
 * button yellow, and on Ended it turns the button white again.
 */
using UnityEngine;
[System.Serializable]
public class TouchNumberControls : MonoBehaviour
{
    public GUIStyle estiloLabel;
    public GUITexture resta;
    public GUITexture suma;
    
    public void  Start ()
    {
        // Both buttons are 50 wide. Minus spans center-49 to center+1 and plus starts at
        // center+13, which leaves a 12-pixel gap.
        resta.pixelInset = new Rect(( Screen.width  / 2 ) -49,  Screen.height  -60,  50,  50);
        suma.pixelInset = new Rect(( Screen.width  / 2 ) + 13,  Screen.height  -60,  50,  50);
    }
    
    public void  OnGUI ()
    {
        GUILayout.BeginArea(new Rect( Screen.width  / 2 - 18,  10,  150,  50));
        GUILayout.BeginHorizontal();
        GUILayout.Label(VarPublicas.num.ToString(), estiloLabel);
        GUILayout.EndHorizontal();
        GUILayout.EndArea();

    }
    
    public void  Update ()
    {
        // GetTouch(0) needs at least one active touch.
        if (Input.touchCount == 0)
            return;
        if ( suma.HitTest( Input.GetTouch(0).position ))
        {
            // Only Began counts, so holding a finger down steps the count once.
            if ( Input.GetTouch(0).phase == TouchPhase.Began )
            {
                suma.color = Color.yellow;
                if(VarPublicas.num < 12)
                    VarPublicas.num++;
            }
            if ( Input.GetTouch(0).phase == TouchPhase.Ended )
            {
                suma.color = Color.white;
            }
        }
        if ( resta.HitTest( Input.GetTouch(0).position ))
        {
            if ( Input.GetTouch(0).phase == TouchPhase.Began )
            {
                resta.color = Color.yellow;
                if(VarPublicas.num > 2)
                    VarPublicas.num--;
            }
            if ( Input.GetTouch(0).phase == TouchPhase.Ended )
            {
                resta.color = Color.white;
            }
        }
    }
}
