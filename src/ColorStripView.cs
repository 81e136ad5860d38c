/*
 * Draws colorTex once per player, VarPublicas.num times, in a column with icons 50 pixels apart
 * inside a fixed group. altura returns to 0 after the last icon, so each GUI pass starts at the
 * top.
 */
using UnityEngine;

public class ColorStripView : MonoBehaviour
{
	private Rect posGrupo = new Rect(Screen.width/2 + 100,65 ,80,Screen.height-135);
 
	public Texture colorTex;
	
	private int altura = 0;

 private Vector2 scrollPosition = Vector2.zero; //Posicion del scroll

 public void OnGUI()
 {
 
    	GUI.BeginGroup(posGrupo);

		for(int i = 0; i < VarPublicas.num; i++){
			GUI.DrawTexture(new Rect(0, altura,50,50) ,  colorTex, ScaleMode.ScaleToFit); 

			    altura += 50;
			    if (i == VarPublicas.num - 1){
			    	altura = 0;
			    
			    }
		}
				GUI.EndGroup();
	}
	}
