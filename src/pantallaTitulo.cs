/*
 * Its Comenzar method switches to the scene at build index 1.
 */
using UnityEngine;

public class pantallaTitulo : MonoBehaviour {

 	public void Comenzar ( ) { 
    
    Application.LoadLevel(1);
   
    }
	
}
