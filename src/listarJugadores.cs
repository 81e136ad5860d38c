/*
 * Shows a scrollable list of player rows, one per VarPublicas.num, in one of two modes set by
 * estadoJugador. In list mode each row has an avatar button that opens the avatar picker and a
 * name button that switches to edit mode for that player. A brush button cycles the row's colour.
 * In edit mode the chosen player's name becomes a text field written to VarPublicas.listaNombres,
 * the other names select a different player, and Aceptar returns to list mode.
 */
using UnityEngine;




public class listarJugadores : MonoBehaviour {
	public Touch touch; 
			
	private Rect posArea = new Rect(Screen.width/2 - 125,70,Screen.width/2 + 195,Screen.height-145);
	private Vector2 scroll = Vector2.zero;

	private GUILayoutOption[] opScroll;

	private GUILayoutOption[] opBoton=  new GUILayoutOption[] { GUILayout.Width(200), GUILayout.Height(60) };
	
	private GUILayoutOption[] opPincel=  new GUILayoutOption[] { GUILayout.Width(60), GUILayout.Height(60) };

	/// <summary>
	/// Holds the editable names for up to 12 players; it is indexed by player number, so num must
	/// not exceed 12.
	/// </summary>
	private string[] nombreJugador = new string[12]{"Jugador 1","Jugador 2","Jugador 3","Jugador 4","Jugador 5","Jugador 6","Jugador 7","Jugador 8","Jugador 9","Jugador 10","Jugador 11","Jugador 12"};
	
	private bool estadoJugador = false;
	private int codigoJugador = 0;

	public GameObject ponerColor;
	public GameObject quitarColor;
	
	/// <summary>
	/// One colour counter shared by all rows: each brush click advances it and applies the new
	/// colour to the clicked row, so different rows do not start from the same colour.
	/// </summary>
	public int contColor = 0;
	
	public Color[] listarColores = new Color[] { Color.yellow, Color.cyan, Color.blue, Color.green, Color.magenta, Color.red, Color.white, Color.black };

	public Texture2D[] colorTextura;

	public GameObject menu;
	
	public GUISkin guiskin;
	
	public GUIStyle skinBotonesTrans;
	public GUIStyle skinPincel;
	public GUIStyle[] skinColorBoton;
	
	/// <summary>
	/// Per-player scroll offsets; selecting a player jumps the list to contaScroll[i].
	/// </summary>
	public int[] contaScroll; 

	public GUIStyle skinAvatar;
	
	public GameObject scriptAvatar;
	
	private GUILayoutOption[] opAvatar = new GUILayoutOption[] { GUILayout.Width(60), GUILayout.Height(60) };
	
	public listarJugadores () {
		opScroll = new GUILayoutOption[] { GUILayout.Width(300), GUILayout.Height(posArea.height) };
	}

	public void Update () {
	     //Si hay toques en la pantalla
	    if (Input.touchCount > 0){
	        touch = Input.touches[0];//Con este codigo cogemos el primer toque que detectemos 
	        if (touch.phase == TouchPhase.Moved) {//scroll driscorllante
	            // A drag on the first touch shifts the list vertically by the finger's movement in
	            // pixels for that frame.
	            scroll.y += touch.deltaPosition.y; //Obtenemos la varible y del scroll y le sumamos el valor del deltaPos.
	        }
		}
	}

	public void Start () {
	// Gives all 12 slots a default avatar style, so rows drawn before any choice already have one.
	for (int i = 0; i < 12; i++) {
	VarPublicas.listaAvatar[i] = skinAvatar;
	}
		
	}



	public void OnGUI()
	{
			GUI.skin = guiskin;

			GUILayout.BeginArea(posArea);

		    scroll = GUILayout.BeginScrollView (scroll);

		    for(int i = 0; i < VarPublicas.num; i++){
		    	
		    	GUILayout.BeginHorizontal();
		    	
		    	if (!estadoJugador){
		    	
		    		
		    		
		    		
		    		if (GUILayout.Button("",VarPublicas.listaAvatar[i], opAvatar))//avatar
		    		{
		    		
		    			VarPublicas.avatarJugador = i;
		    			
		    			scriptAvatar.SetActive(true);
		    			
		    		}
		    		
		    		// Negative space pulls the name button 48 pixels back so it overlaps the
		    		// avatar button.
		    		GUILayout.Space(-48);
		    		if( GUILayout.Button(nombreJugador[i],skinColorBoton[i], opBoton))
		    		{
		    		
		    			scriptAvatar.SetActive(false);
		    			codigoJugador = i;
		    			scroll =  new Vector2( 0f, contaScroll[i] );
		    			
		    			
		    			menu.SetActive(false);
		    			estadoJugador = true;	    			
		    		}
		    		GUILayout.Space(-20);

		    		if( GUILayout.Button("", skinPincel, opPincel))//Cambiar Color
		    		{
		    		scriptAvatar.SetActive(false);
		    			contColor++;
		    			if (contColor >= 8 )
		    			{
		    				contColor = 0;
		    			}
		    			
		    			skinColorBoton[i].normal.background = colorTextura[contColor];
		    			skinColorBoton[i].hover.background = colorTextura[contColor];
		    			VarPublicas.colorGuardado[i] = listarColores[contColor];
		    		}
		    	}
		    	
		    	  			
		    		
		    			      
				if (estadoJugador) {
				      
				      // In edit mode the avatar button is drawn but its click is ignored.
				      GUILayout.Button("",VarPublicas.listaAvatar[i],opAvatar);
				      
				      VarPublicas.avatarJugador = i;
				      
				      GUILayout.Space(-48);
				      
				      if( codigoJugador == i )
				      {
				      	GUI.skin.textField = skinColorBoton[i];
				      	GUI.SetNextControlName("editar");
				      	// Input is limited to 10 characters, and refocusing the named control on
				      	// every pass keeps the caret in the field.
				      	nombreJugador[i] = GUILayout.TextField(nombreJugador[i], 10 , opBoton);
				      	GUI.FocusControl("editar");
				      	VarPublicas.listaNombres[codigoJugador] =  nombreJugador[codigoJugador];
				      }
				      else{
				      if( GUILayout.Button(nombreJugador[i],skinBotonesTrans, opBoton))//Modificar jugador, en codigo
					      {
					    
					      codigoJugador = i;
					      
					       scroll =  new Vector2( 0f, contaScroll[i] );
					     
					      }
				      
				      }
				    
				}
		    	GUILayout.EndHorizontal();
		    }
		      
		    
		    GUILayout.EndScrollView ();
		    
		   GUILayout.EndArea();
		   
		   if(estadoJugador){//----------ACEPTAR---------------------------
				if (GUI.Button (new Rect(Screen.width/2 - 125,Screen.height-50,200,40),"Aceptar"))
				{
				
				menu.SetActive(true);
				
					estadoJugador = false;
				
				
				}
			}
	}
	
}
