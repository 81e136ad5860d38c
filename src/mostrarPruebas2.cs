using UnityEngine;
using UnityEngine.UI;
using System.Collections;
[System.Serializable]
public class mostrarPruebas2 : MonoBehaviour
{
    //Se incluyen todas las clases necesarias para la función
    private generarPruebas scriptGenerarPruebas;
    private indicarJugador scriptIndicarJugador;
    private GuiJuego2 scriptBotonDado;
    private GUIPruebas2 scriptGUIPruebas;
    private posicionarFichas scriptPosicionarFichas;
    private casillasVerdes sCasillasVerdes;
    //Necesitamos conocer el movimiento y posición del dado para realizar un efecto u otro
    public GameObject objetoDado;
    private movimientoGrande scriptMovimiento;
    //Creamos el panel que aparece de forma dinámica al caer en una casilla
    public Mesh malla;
    public Texture[] texturaDorso;
    public TextMesh textura3d;
    public GameObject camara;
    private GameObject carta;
    public bool efectoMostrar;
    private bool efectoGirar;
    public bool retoActivo;
    private bool avanzaJugador;
    private bool estadoEfecto;
    public bool estadoEliminar;
    private int temporal = 6;
    public GameObject objetoTexto;
    //El texto extra que puede tener una casilla, en el caso de que la tenga
    public int casillaDeLaPrueba;
    public string textoCastigo;
    public int castigo;
    private bool ganador;
    public GameObject camaraGanador;
    public GameObject nombreGanador;
    public GameObject canvasJugador;
    public GameObject canvasVerde;
    private Shader shader1;

    public void  Start ()
    {
        shader1 = Shader.Find("UI/Default");
        //Inicializamos las clases
        sCasillasVerdes = gameObject.GetComponent("casillasVerdes") as casillasVerdes;
        scriptPosicionarFichas = gameObject.GetComponent("posicionarFichas") as posicionarFichas;
        scriptGenerarPruebas = gameObject.GetComponent("generarPruebas") as generarPruebas;
        scriptIndicarJugador = gameObject.GetComponent("indicarJugador") as indicarJugador;
        scriptBotonDado = gameObject.GetComponent("GuiJuego2") as GuiJuego2;
        scriptMovimiento = objetoDado.gameObject.GetComponent("movimientoGrande") as movimientoGrande;
        scriptGUIPruebas = gameObject.GetComponent("GUIPruebas2") as GUIPruebas2;
        
        camaraGanador.transform.position = new Vector3(500, 800, 100);
        ganador = false; 
    }

    /// <summary>
    /// Square 53 is treated as the last square: landing there shows the winner camera instead of a
    /// challenge card.
    /// </summary>
    public void  Prueba ()
    {
        //Si el jugador ha caido en la última casilla, se le felicita
        if(scriptMovimiento.casillaDestinada == 53)
        {
            print("HAS GANADO, jugador! " + VarPublicas.listaNombres[scriptIndicarJugador.cont]);
            // Depth 5 puts the winner camera above the board camera; Esperar sets it back to -5
            // before reloading.
            camaraGanador.GetComponent<Camera>().depth = 5;
            ganador = true;
        }
        else
        {
            print("VAMOOOOOOS " + scriptMovimiento.casillaDestinada);
            //Si la casilla es destinada (es del juego)
            /*SE LE MANDA EL VALOR DE LA CASILLLA, PARA QUE DIGA QUE TRUCO DEBE ACTIVAR*/
            if(sCasillasVerdes.activarVerdesAlCaer[scriptMovimiento.casillaDestinada] != -1)
            {
                int logo=sCasillasVerdes.activarVerdesAlCaer[scriptMovimiento.casillaDestinada];
                sCasillasVerdes.GUIVerde.texture=sCasillasVerdes.logoVerdeActivado[logo];
                //Lo usaremos despues para asegurarnos sobre que X activar para usar el truco verde
                sCasillasVerdes.xFinal=logo;
            }
            // The card must exist before its camera, and CrearCarta sets estadoEfecto so Update
            // starts the slide on the next frame.
            CrearCarta();
            CrearCamara();
        }
    }
    
    /// <summary>
    /// The half-second wait keeps estadoEliminar false while the card finishes turning.
    /// </summary>
    public IEnumerator  TiempoPrueba ()
    {
        yield return new WaitForSeconds(0.5f);
        estadoEliminar =  true;
    }

    public void  Update ()
    {
        if(ganador)
        {
            nombreGanador.GetComponent<Text>().text = VarPublicas.listaNombres[scriptIndicarJugador.cont] as string;
            // Moves the winner camera from z 100 to z 500 at 2000 units a second, so it arrives in
            // about 0.2 seconds.
            camaraGanador.transform.position = Vector3.MoveTowards(camaraGanador.transform.position, new Vector3(500, 800, 500), 2000* Time.deltaTime);
            // Exact equality works because MoveTowards lands exactly on the target once the
            // remaining distance is within one step.
            if(camaraGanador.transform.position == new Vector3(500,800,500))
            {
                // This starts a new Esperar every frame while the camera sits at the target, and
                // each one polls for a key after half a second.
                StartCoroutine(Esperar());
            }
        }
        
        if(estadoEfecto)
        {
            //Se activa un efecto en el que la carta aparece en un extremo y se desplaza hasta quedarse en el centro
            carta = GameObject.Find("cartaReto");
            // Starts at z 50 and moves at 300 units a second, reaching the centre (0,50,0) in
            // about 0.17 seconds.
            carta.transform.position = Vector3.MoveTowards(carta.transform.position, new Vector3(0,50,0),  300* Time.deltaTime);
            //Cuando la carta llega al centro empieza la parte del giro hasta ver la imagen detrás
            if(carta.transform.position == new Vector3(0, 50,0))
            {
                // Like the winner branch, this fires every frame until Esperar clears estadoEfecto
                // after half a second.
                StartCoroutine(Esperar());
            }
        }
        
        if(efectoGirar)
        {
            //Vamos moviendo la cámara alrededor del objeto para que de la sensación de que está girando
            camara.transform.RotateAround(carta.transform.position, Vector3.up, 200 * Time.deltaTime);
            //En cuanto se pasa de 90º, cambiamos la textura del texto
            if(camara.transform.position.z >= 0)        
                textura3d.text = scriptGenerarPruebas.todosTextosJuntos[scriptMovimiento.casillaDestinada - 1] as string;       
            //Cuando la cámara esté en la posición correcta, activamos los apartados de la comprueba        
            if(camara.transform.position.z > 4.9f && camara.transform.position.z < 5.1f)
            {  
                camara.transform.position = new Vector3(0, 50, 5);
                camara.transform.LookAt(carta.transform);
                StartCoroutine(TiempoPrueba());
                efectoMostrar = true;
                efectoGirar = false;
            }
        }
        
        /*COMPROBACIÓN DEL ESTADO DE LA PRUEBA*/
        //Cuando se ha leido,se eliminan las cartas y una parte de la prueba
        if(scriptGUIPruebas.aceptarPrueba)
        {
            var cartaBorrar = GameObject.Find("cartaReto");
            var camaraBorrar = GameObject.Find("camaraReto");
            
            // temporal only counts accepted challenges here.
            temporal++;
            textura3d.text = string.Empty;
            Destroy(cartaBorrar);
            Destroy(camaraBorrar);
            
            //Dependiendo de la prueba echa, se verán destrozados los castigos
            //Si el jugador no debe repetir el turno
            if(avanzaJugador == false)
            {
                /*Sólo podrá pasar al siguiente turno si ha realizado la prueba, ver script FIN PRUEBAS*/
                scriptBotonDado.verGUI = true;
                // cont is advanced before the tokens are rescaled, so cont - 1 is the player who
                // just played.
                scriptIndicarJugador.cont++;
                //Ponemos la parte de abajo de la pantalla otra vez
                canvasJugador.SetActive(true);
                canvasVerde.SetActive(true);
                //Cambiarmos la posición del cotillo
                GameObject fichaMove = scriptPosicionarFichas.fichasCabeza[scriptIndicarJugador.cont - 1] as GameObject;
                // Shrinks the finished player's token back to normal size.
                fichaMove.transform.localScale = new Vector3(1.4f,.05f,1.6f);

                // When cont reaches the player count the next token is index 0; cont itself is not
                // reset here.
                if(scriptIndicarJugador.cont != VarPublicas.num)    
                {
                    fichaMove = scriptPosicionarFichas.fichasCabeza[scriptIndicarJugador.cont] as GameObject;
                    fichaMove.transform.localScale = new Vector3(2,.05f,2.2f); 
                }
                else
                {
                    fichaMove = scriptPosicionarFichas.fichasCabeza[0] as GameObject;
                    fichaMove.transform.localScale = new Vector3(2,.05f,2.2f);     
                }
                // avanzaJugador stops the turn from advancing twice if aceptarPrueba stays set
                // before this frame's reset.
                avanzaJugador = true;
            }
            
            estadoEliminar =  false;
            retoActivo =  false;
            scriptGUIPruebas.aceptarPrueba = false;
            
        }
        
        if(scriptGUIPruebas.aceptarDesafio)
        {
            // Shows the penalty text in the normal size and height, overriding what cambiarMedida
            // set for the challenge.
            textura3d.fontSize = 50;
            var posicionDesafio = objetoTexto.transform.position;
            posicionDesafio.y = 52;
            objetoTexto.transform.position = posicionDesafio;
            // Singular "trago" for exactly one drink, plural otherwise.
            if(castigo == 1)
                textura3d.text = textoCastigo + castigo + " trago";
            else
                textura3d.text = textoCastigo + castigo + " tragos";
        }
    }

    public IEnumerator  Esperar ()
    {
        if(ganador)
        {
            yield return new WaitForSeconds(.5f);
            // The key is checked once, half a second after the coroutine starts; a key press at
            // any other frame is missed.
            if(Input.anyKeyDown)
            {
                camaraGanador.GetComponent<Camera>().depth = -5;
                // Scene 0 is loaded to leave the match after the winner screen.
                Application.LoadLevel(0);
            }
        }
        else
        {
            yield return new WaitForSeconds(0.5f);
            // After half a second on the centre, the slide stops and the camera turn begins.
            retoActivo = true;
            efectoGirar = true;
            estadoEfecto = false;    
        }

    }
    
    public void  CrearCarta ()
    {
        //Creamos la carta de los retos sacados de forma aleatoria
        var carta = new GameObject("cartaReto");
        carta.AddComponent("MeshFilter");
        carta.AddComponent("MeshRenderer");
        ((MeshFilter)carta.GetComponent(typeof(MeshFilter))).mesh = malla;
        carta.renderer.material.shader = shader1;
        carta.renderer.material.color = Color.grey;
        // Mesh is scaled to a thin card, and rotated 90 degrees on z so it stands upright.
        carta.transform.localScale = new Vector3(5,2.5f,0.05f);
        //CAMBIAR LA POSICION PARA EL JUEGO PORQUE SE INVERTIRÁ EL ORDEN SI EL JUGADOR MIRA AL LADO CONTRARIO
        carta.transform.position = new Vector3(0,50,50);
        carta.transform.eulerAngles = new Vector3(0,0,90);
        // Face texture comes from the landed square, with the same minus-one offset as the texts.
        carta.renderer.material.mainTexture = scriptGenerarPruebas.todasCasillas[scriptMovimiento.casillaDestinada - 1] as Texture;
        casillaDeLaPrueba = scriptMovimiento.casillaDestinada;
        
        cambiarMedida();
        
        //Creamos la carta de detrás de los retos, que nos indica de que lado está
        var carta2 = new GameObject("cartaReto2");
        carta2.AddComponent("MeshFilter");
        carta2.AddComponent("MeshRenderer");
        ((MeshFilter)carta2.GetComponent(typeof(MeshFilter))).mesh = malla;
        //CAMBIAR LA POSICION PARA EL JUEGO PORQUE SE INVERTIRÁ EL ORDEN SI EL JUGADOR MIRA AL LADO CONTRARIO
        carta2.transform.localScale = new Vector3(5,2.5f,0.05f);
        // The back sits 0.05 behind the face, equal to the card thickness, so the two do not
        // overlap.
        carta2.transform.position = new Vector3(0,50,50.05f);
        carta2.transform.eulerAngles = new Vector3(0,0,90);
        // Random.Range with integers excludes the upper bound, so indices 0 to 3 are picked and
        // texturaDorso needs at least four entries.
        int tempDorso = Random.Range(0,4);
        carta2.renderer.material.mainTexture = texturaDorso[tempDorso];
        //Los aplicamos al padre
        carta2.transform.parent = carta.transform;
        avanzaJugador = false;
        estadoEfecto = true;
    }
    
    public void  CrearCamara ()
    {
        //Creamoes la cámara
        var cam = new GameObject("camaraReto");
        cam.AddComponent("Camera");
        ((Camera)cam.GetComponent( typeof(Camera))).clearFlags = CameraClearFlags.Depth;
        ((Camera)cam.GetComponent( typeof(Camera))).depth = 10;
        cam.transform.position = new Vector3(0,50,-5);
        //Le damos la posición que queremos. De esta forma, el tablero no se cambia
        var rectCamara = ((Camera)cam.GetComponent( typeof(Camera))).rect;
        // Raising the viewport by 0.1 leaves the bottom strip of the screen to the board view.
        rectCamara.y = 0.1f;
        ((Camera)cam.GetComponent( typeof(Camera))).rect = rectCamara;
        // Replaces the inspector camera with the new one, which Update then turns around the card.
        camara = cam;
    }

    public void  cambiarMedida ()
    {
        //Comprobamos si el texto necesita salirse de los márgenes de la casilla
        //Si es así, cambiamos la medida de la letra y actualizamos la posición con el padding
        if(object.Equals(scriptGenerarPruebas.medidatextosTodos[scriptMovimiento.casillaDestinada - 1], 2))
        {
            textura3d.fontSize = 45;
            //Realizamos el cambio de padding de esta forma, ya que la forma mas directa no funciona
            var cambioPosicion = objetoTexto.transform.position;
            cambioPosicion.y = 52.45f;
            objetoTexto.transform.position = cambioPosicion;
                   
        }
        else
        {
            textura3d.fontSize = 50;
            //Realizamos el cambio de padding de esta forma, ya que la forma mas directa no funciona
            var cambioPosicion2 = objetoTexto.transform.position;
            cambioPosicion2.y = 52;
            objetoTexto.transform.position = cambioPosicion2;
        }
    }
}
