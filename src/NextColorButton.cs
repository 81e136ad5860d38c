/*
 * On release, moves the shared VarPublicas.indiceColor one step forward through eight entries,
 * wrapping 7 to 0, and tints verColor with listaColores at that index. The button shows white
 * while pressed and yellow after.
 */
using UnityEngine;

public class NextColorButton : MonoBehaviour {
	//PLUS
	public GameObject verColor;

	

	// Use this for initialization
	public void Start () {
	

	}
	
	// Update is called once per frame
	public void Update () {

	
	}
	
	
	public void OnMouseUp(){
		guiTexture.color = Color.yellow;
		VarPublicas.indiceColor = VarPublicas.indiceColor + 1;
		if (VarPublicas.indiceColor >= 8){
			VarPublicas.indiceColor= 0;
	
		}
		
		verColor.guiTexture.color = VarPublicas.listaColores[VarPublicas.indiceColor];
	
		
					
	    }

	
	public void OnMouseDown() {
	guiTexture.color = Color.white;
	 
				}



}
