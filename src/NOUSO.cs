/*
 * Builds a 36-square board layout once, at start. It copies 16 blue and 16 red textures with their
 * texts, and 22 golden ones, into working lists. It then draws 26 blue/red entries in alternation
 * and 10 golden ones, all without repetition, and merges them into fixed board slots. Each texture
 * list has a text list kept at the same index, and every removal is made on both, so the pairs
 * stay matched. The merged textures are then applied to the casilleros objects in order.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;

[Serializable]
public class NOUSO : MonoBehaviour
{
    public Texture[] textAzules;

    public Texture[] textRojos;

    public Texture[] textDoradas;

    public Texture[] textOrdenadas;

    public string[] textoA;

    public Texture[] textOrdDoradas;

    public string[] textoB;

    private bool cambioColor;

    public Array retosAzules;

    public Array retosRojos;

    public Array retosDorados;

    public Array casillasConRetos;

    public Array casillasConDesafios;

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

    public Array medidatextosTodos;

    public NOUSO()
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
        // Holds one value per golden texture, in the same order as textDoradas. Each value is
        // drawn and removed with the same index as its golden texture, so every picked challenge
        // carries its own value.
        this.medidaTextos = new Array(new object[] { 1, 2, 2, 1, 1, 1, 2, 1, 1, 1, 1, 1, 2, 1, 2, 1, 1, 2, 2, 2, 2, 1 });
        this.medidaTextosOrd = new Array();
        this.medidatextosTodos = new Array();
    }

    public virtual void Start()
    {
        int indiceColor = 0;
        // Fills the working lists. The inspector arrays must hold at least 16 entries each, or the
        // indexing throws.
        while (indiceColor < 16)
        {
            this.retosAzules.Add(this.textAzules[indiceColor]);
            this.retosRojos.Add(this.textRojos[indiceColor]);
            this.arTextosAzules.Add(this.textosAzules[indiceColor]);
            this.arTextosRojos.Add(this.textosRojos[indiceColor]);
            indiceColor++;
        }
        // Needs at least 22 golden textures and 22 golden texts.
        for (int i = 0; i < 22; i++)
        {
            this.retosDorados.Add(this.textDoradas[i]);
            this.arTextosDorados.Add(this.textosDorados[i]);
        }
        int casilla = 0;
        // Makes twenty-six draws, switching colour each time and starting with blue. That gives 13
        // blue and 13 red, so each 16-entry pool keeps 3 unused entries.
        while (casilla < 26)
        {
            if (this.cambioColor)
            {
                // Range with int bounds excludes the maximum, so the index always fits the
                // shrinking list. Removing the same index from the texture list and the text list
                // keeps them paired.
                int aleatorioAzul = UnityEngine.Random.Range(0, this.retosAzules.length);
                this.casillasConRetos.Add(this.retosAzules[aleatorioAzul]);
                this.textosJuntos.Add(this.arTextosAzules[aleatorioAzul]);
                this.retosAzules.RemoveAt(aleatorioAzul);
                this.arTextosAzules.RemoveAt(aleatorioAzul);
                // The array is rebuilt on every pass, but the placement loop below only reads the
                // arrays left after the last pass.
                this.textOrdenadas = (Texture[])this.casillasConRetos.ToBuiltin(typeof(Texture));
                this.textoA = (string[])this.textosJuntos.ToBuiltin(typeof(string));
                this.cambioColor = false;
            }
            else
            {
                int aleatorioRojo = UnityEngine.Random.Range(0, this.retosRojos.length);
                this.casillasConRetos.Add(this.retosRojos[aleatorioRojo]);
                this.textosJuntos.Add(this.arTextosRojos[aleatorioRojo]);
                this.retosRojos.RemoveAt(aleatorioRojo);
                this.arTextosRojos.RemoveAt(aleatorioRojo);
                this.textOrdenadas = (Texture[])this.casillasConRetos.ToBuiltin(typeof(Texture));
                this.textoA = (string[])this.textosJuntos.ToBuiltin(typeof(string));
                this.cambioColor = true;
            }
            casilla++;
        }
        int desafio = 0;
        // Draws ten of the 22 golden entries. The size value moves together with its texture and
        // text.
        while (desafio < 10)
        {
            int aleatorioDorado = UnityEngine.Random.Range(0, this.retosDorados.length);
            this.casillasConDesafios.Add(this.retosDorados[aleatorioDorado]);
            this.textosJuntosDesafios.Add(this.arTextosDorados[aleatorioDorado]);
            this.medidaTextosOrd.Add(this.medidaTextos[aleatorioDorado]);
            this.retosDorados.RemoveAt(aleatorioDorado);
            this.arTextosDorados.RemoveAt(aleatorioDorado);
            this.medidaTextos.RemoveAt(aleatorioDorado);
            this.textOrdDoradas = (Texture[])this.casillasConDesafios.ToBuiltin(typeof(Texture));
            this.textoB = (string[])this.textosJuntosDesafios.ToBuiltin(typeof(string));
            desafio++;
        }
        int indiceReto = 0;
        int indiceDesafio = 0;
        // The ten listed positions take golden entries in draw order, and the other 26 take
        // blue/red entries, so both counters end exactly at their list sizes. Example: positions 0
        // to 16 use textOrdenadas[0..16], and position 17, the first golden slot, gets
        // textOrdDoradas[0].
        for (int j = 0; j < 36; j++)
        {
            switch (j)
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
                    // Ordinary squares store 0, so that medidatextosTodos stays aligned index by
                    // index with todasCasillas.
                    this.medidatextosTodos.Add(0);
                    indiceReto++;
                    break;
            }
        }
        for (int k = 0; k < 36; k++)
        {
            // casilleros needs 36 objects with renderers, and square k shows todasCasillas[k].
            this.casilleros[k].renderer.material.mainTexture = (Texture)this.todasCasillas[k];
        }
    }

}
