using System;
using UnityEngine;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;

[Serializable]
public class generarPruebas : MonoBehaviour
{
    public Texture[] textAzules;

    public Texture[] textRojos;

    public Texture[] textDoradas;

    public Texture[] textOrdenadas;

    public string[] textoA;

    public Texture[] textOrdDoradas;

    public string[] textoB;

    /// <summary>
    /// Selects the colour of the next draw. It starts true, so the first square is blue, and
    /// afterwards keeps whatever the last draw set.
    /// </summary>
    private bool cambioColor;

    public Array retosAzules;

    public Array retosRojos;

    public Array retosDorados;

    public Array casillasConRetos;

    public Array casillasConDesafios;

    /// <summary>
    /// Holds one texture per square, in board order with a zero-based index.
    /// </summary>
    public Array todasCasillas;

    public GameObject[] casilleros;

    public string[] textosAzules;

    public Array arTextosAzules;

    public string[] textosRojos;

    public Array arTextosRojos;

    public string[] textosDorados;

    public Array arTextosDorados;

    public Array textosJuntos;

    public Array textosJuntosDesafios;

    public Array todosTextosJuntos;

    private Array medidaTextos;

    private Array medidaTextosOrd;

    /// <summary>
    /// Holds 0 for each blue/red square and the drawn medidaTextos value for each golden square.
    /// </summary>
    public Array medidatextosTodos;

    public generarPruebas()
    {
        this.cambioColor = true;
        this.retosAzules = new Array();
        this.retosRojos = new Array();
        this.retosDorados = new Array();
        this.casillasConRetos = new Array();
        this.casillasConDesafios = new Array();
        this.todasCasillas = new Array();
        this.arTextosAzules = new Array();
        this.arTextosRojos = new Array();
        this.arTextosDorados = new Array();
        this.textosJuntos = new Array();
        this.textosJuntosDesafios = new Array();
        this.todosTextosJuntos = new Array();
        // The values are paired by index with textDoradas. Each draw removes the value at the same
        // index as the texture and text, so the pairing holds.
        this.medidaTextos = new Array(new object[] { 1, 2, 2, 1, 1, 1, 2, 1, 1, 1, 1, 1, 2, 1, 2, 1, 1, 2, 2, 2, 2, 1 });
        this.medidaTextosOrd = new Array();
        this.medidatextosTodos = new Array();
    }

    public virtual void Start()
    {
        // The counters are declared once and reset before each loop, because both board branches
        // reuse them.
        int indiceDesafio = 0;
        int indiceReto = 0;
        int casilla = 0;
        int desafio = 0;
        int posicion = 0;
        int aleatorioAzul = 0;
        int aleatorioRojo = 0;
        int aleatorioDorado = 0;
        // Requires at least 16 entries in textAzules, textRojos, textosAzules and textosRojos.
        for (int i = 0; i < 16; i++)
        {
            this.retosAzules.Add(this.textAzules[i]);
            this.retosRojos.Add(this.textRojos[i]);
            this.arTextosAzules.Add(this.textosAzules[i]);
            this.arTextosRojos.Add(this.textosRojos[i]);
        }
        // Requires at least 22 golden textures and 22 golden texts.
        for (int j = 0; j < 22; j++)
        {
            this.retosDorados.Add(this.textDoradas[j]);
            this.arTextosDorados.Add(this.textosDorados[j]);
        }
        // The size is read only once, in Start, so a later change to VarPublicas.tableroGrande
        // does not rebuild the board.
        if (!VarPublicas.tableroGrande)
        {
            casilla = 0;
            // Makes 26 alternating draws, 13 blue and 13 red, which leaves 3 of each colour
            // unused.
            for (; casilla < 26; casilla++)
            {
                if (this.cambioColor)
                {
                    // The exclusive upper bound keeps the index in range as the list shrinks. The
                    // texture and its text are removed at the same index.
                    aleatorioAzul = UnityEngine.Random.Range(0, this.retosAzules.length);
                    this.casillasConRetos.Add(this.retosAzules[aleatorioAzul]);
                    this.textosJuntos.Add(this.arTextosAzules[aleatorioAzul]);
                    this.retosAzules.RemoveAt(aleatorioAzul);
                    this.arTextosAzules.RemoveAt(aleatorioAzul);
                    // The array is rebuilt on each pass, and only the final arrays are read by the
                    // placement loop.
                    this.textOrdenadas = (Texture[])this.casillasConRetos.ToBuiltin(typeof(Texture));
                    this.textoA = (string[])this.textosJuntos.ToBuiltin(typeof(string));
                    this.cambioColor = false;
                }
                else
                {
                    aleatorioRojo = UnityEngine.Random.Range(0, this.retosRojos.length);
                    this.casillasConRetos.Add(this.retosRojos[aleatorioRojo]);
                    this.textosJuntos.Add(this.arTextosRojos[aleatorioRojo]);
                    this.retosRojos.RemoveAt(aleatorioRojo);
                    this.arTextosRojos.RemoveAt(aleatorioRojo);
                    this.textOrdenadas = (Texture[])this.casillasConRetos.ToBuiltin(typeof(Texture));
                    this.textoA = (string[])this.textosJuntos.ToBuiltin(typeof(string));
                    this.cambioColor = true;
                }
            }
            desafio = 0;
            // Draws 10 of the 22 golden entries.
            for (; desafio < 10; desafio++)
            {
                aleatorioDorado = UnityEngine.Random.Range(0, this.retosDorados.length);
                this.casillasConDesafios.Add(this.retosDorados[aleatorioDorado]);
                this.textosJuntosDesafios.Add(this.arTextosDorados[aleatorioDorado]);
                this.medidaTextosOrd.Add(this.medidaTextos[aleatorioDorado]);
                this.retosDorados.RemoveAt(aleatorioDorado);
                this.arTextosDorados.RemoveAt(aleatorioDorado);
                this.medidaTextos.RemoveAt(aleatorioDorado);
                this.textOrdDoradas = (Texture[])this.casillasConDesafios.ToBuiltin(typeof(Texture));
                this.textoB = (string[])this.textosJuntosDesafios.ToBuiltin(typeof(string));
            }
            posicion = 0;
            // The ten golden positions and the 26 others use up both drawn lists exactly. Example:
            // positions 0–16 take textOrdenadas[0..16], position 17 takes textOrdDoradas[0],
            // positions 18 and 19 take textOrdenadas[17] and [18], and position 20 takes
            // textOrdDoradas[1].
            for (; posicion < 36; posicion++)
            {
                switch (posicion)
                {
                    case 17:
                    case 20:
                    case 23:
                    case 25:
                    case 27:
                    case 28:
                    case 30:
                    case 31:
                    case 33:
                    case 34:
                        this.todasCasillas.Add(this.textOrdDoradas[indiceDesafio]);
                        this.todosTextosJuntos.Add(this.textoB[indiceDesafio]);
                        this.medidatextosTodos.Add(this.medidaTextosOrd[indiceDesafio]);
                        indiceDesafio++;
                        break;
                    default:
                        this.todasCasillas.Add(this.textOrdenadas[indiceReto]);
                        this.todosTextosJuntos.Add(this.textoA[indiceReto]);
                        this.medidatextosTodos.Add(0);
                        indiceReto++;
                        break;
                }
            }
            // casilleros needs at least 36 objects with renderers on this board.
            for (int k = 0; k < 36; k++)
            {
                this.casilleros[k].renderer.material.mainTexture = (Texture)this.todasCasillas[k];
            }
        }
        else
        {
            casilla = 0;
            // The 32 alternating draws take 16 blue and 16 red entries, which empties both pools.
            // The draw count therefore cannot grow unless the source arrays do.
            for (; casilla < 32; casilla++)
            {
                if (this.cambioColor)
                {
                    aleatorioAzul = UnityEngine.Random.Range(0, this.retosAzules.length);
                    this.casillasConRetos.Add(this.retosAzules[aleatorioAzul]);
                    this.textosJuntos.Add(this.arTextosAzules[aleatorioAzul]);
                    this.retosAzules.RemoveAt(aleatorioAzul);
                    this.arTextosAzules.RemoveAt(aleatorioAzul);
                    this.textOrdenadas = (Texture[])this.casillasConRetos.ToBuiltin(typeof(Texture));
                    this.textoA = (string[])this.textosJuntos.ToBuiltin(typeof(string));
                    this.cambioColor = false;
                }
                else
                {
                    aleatorioRojo = UnityEngine.Random.Range(0, this.retosRojos.length);
                    this.casillasConRetos.Add(this.retosRojos[aleatorioRojo]);
                    this.textosJuntos.Add(this.arTextosRojos[aleatorioRojo]);
                    this.retosRojos.RemoveAt(aleatorioRojo);
                    this.arTextosRojos.RemoveAt(aleatorioRojo);
                    this.textOrdenadas = (Texture[])this.casillasConRetos.ToBuiltin(typeof(Texture));
                    this.textoA = (string[])this.textosJuntos.ToBuiltin(typeof(string));
                    this.cambioColor = true;
                }
            }
            desafio = 0;
            // Draws 20 of the 22 golden entries.
            for (; desafio < 20; desafio++)
            {
                aleatorioDorado = UnityEngine.Random.Range(0, this.retosDorados.length);
                this.casillasConDesafios.Add(this.retosDorados[aleatorioDorado]);
                this.textosJuntosDesafios.Add(this.arTextosDorados[aleatorioDorado]);
                this.medidaTextosOrd.Add(this.medidaTextos[aleatorioDorado]);
                this.retosDorados.RemoveAt(aleatorioDorado);
                this.arTextosDorados.RemoveAt(aleatorioDorado);
                this.medidaTextos.RemoveAt(aleatorioDorado);
                this.textOrdDoradas = (Texture[])this.casillasConDesafios.ToBuiltin(typeof(Texture));
                this.textoB = (string[])this.textosJuntosDesafios.ToBuiltin(typeof(string));
            }
            posicion = 0;
            // Places the twenty golden positions among 32 others. For example, positions 35, 36
            // and 37 are three golden squares in a row that take consecutive textOrdDoradas
            // entries.
            for (; posicion < 52; posicion++)
            {
                switch (posicion)
                {
                    case 14:
                    case 17:
                    case 19:
                    case 22:
                    case 24:
                    case 26:
                    case 29:
                    case 31:
                    case 33:
                    case 35:
                    case 36:
                    case 37:
                    case 39:
                    case 40:
                    case 42:
                    case 43:
                    case 44:
                    case 46:
                    case 47:
                    case 51:
                        this.todasCasillas.Add(this.textOrdDoradas[indiceDesafio]);
                        this.todosTextosJuntos.Add(this.textoB[indiceDesafio]);
                        this.medidatextosTodos.Add(this.medidaTextosOrd[indiceDesafio]);
                        indiceDesafio++;
                        break;
                    default:
                        this.todasCasillas.Add(this.textOrdenadas[indiceReto]);
                        this.todosTextosJuntos.Add(this.textoA[indiceReto]);
                        this.medidatextosTodos.Add(0);
                        indiceReto++;
                        break;
                }
            }
            // casilleros must hold at least 52 objects on the large board.
            for (int l = 0; l < 52; l++)
            {
                this.casilleros[l].renderer.material.mainTexture = (Texture)this.todasCasillas[l];
            }
        }
    }

}
