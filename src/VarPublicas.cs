using UnityEngine;
[System.Serializable]
public class VarPublicas : MonoBehaviour
{
    //Numero de jugadores que van a empezar la partida
    public static int num = 2;
    //Una lista con los Nombres de los jugadores
    [System.NonSerialized]
    public static UnityScript.Lang.Array listaNombres = new UnityScript.Lang.Array (new object[]{"Tom","Frederich","Barton","Zombie","Miry","Kairi","Core","Jack X","Hugo","Bobby","Pinky","Jordan"});
    //Una lista con los colores disponibles para el peonqeueño
    [System.NonSerialized]
    public static Color[] listaColores = new Color[] { Color.white, Color.yellow, Color.cyan, Color.green ,Color.magenta, Color.red , Color.blue, Color.black};
    [System.NonSerialized]
    //Lista con los colores definidos
    public static Color32[] colorGuardado = new Color32[12] { new Color32(0,255,0,255),new Color32(0,255,0,255),new Color32(0,255,0,255),new Color32(0,255,0,255),new Color32(0,255,0,255),new Color32(0,255,0,255),new Color32(0,255,0,255),new Color32(0,255,0,255),new Color32(0,255,0,255),new Color32(0,255,0,255),new Color32(0,255,0,255),new Color32(0,255,0,255) };
    //Otra lista con los colores guardados
    [System.NonSerialized]
    public static UnityScript.Lang.Array coloresGuardados =  new UnityScript.Lang.Array();
    [System.NonSerialized]
    //Guarda los colores que los jugadores le quieren dar a su pionqeuño
    public static int indiceColor;
    
    [System.NonSerialized]
    //Lista con los estilos de las cartas (Escala de color)
    public static GUIStyle[] turnoJugador = new GUIStyle[12] {GUIStyle.none,GUIStyle.none,GUIStyle.none,GUIStyle.none,GUIStyle.none,GUIStyle.none,GUIStyle.none,GUIStyle.none,GUIStyle.none,GUIStyle.none,GUIStyle.none, GUIStyle.none };
    [System.NonSerialized]
    //Listas con los estilos de las cartas (Avatares)
    public static GUIStyle[] listaAvatar = new GUIStyle[12] {GUIStyle.none,GUIStyle.none,GUIStyle.none,GUIStyle.none,GUIStyle.none,GUIStyle.none,GUIStyle.none,GUIStyle.none,GUIStyle.none,GUIStyle.none,GUIStyle.none, GUIStyle.none };
    [System.NonSerialized]
    //Variables necesarias para poder ponerle imagen a las variables
    public static Texture[] listaAvatares = new Texture2D[12] { new Texture2D(5,5),new Texture2D(5,5),new Texture2D(5,5),new Texture2D(5,5),new Texture2D(5,5),new Texture2D(5,5),new Texture2D(5,5),new Texture2D(5,5),new Texture2D(5,5),new Texture2D(5,5),new Texture2D(5,5),new Texture2D(5,5) };
    [System.NonSerialized]
    public static WebCamTexture[] listaAvataresCam = new WebCamTexture[12] { new WebCamTexture(),new WebCamTexture(),new WebCamTexture(),new WebCamTexture(),new WebCamTexture(),new WebCamTexture(),new WebCamTexture(),new WebCamTexture(),new WebCamTexture(),new WebCamTexture(),new WebCamTexture(),new WebCamTexture() };
    //Variable con el avataragido del jugador
    public static int avatarJugador;
    
    //Variables con la imagen de fondo, para mostrarla en la escena de juego
    public static UnityEngine.UI.Image imagenFondo;

    public static bool tableroGrande = false;

    public static bool mostrarCompania = true;

    //Variable con la información de la música
    public static bool musicaON = false;
}
