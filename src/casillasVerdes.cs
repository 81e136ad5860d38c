/*
 * Turns the current challenge square green. The square number comes from mostrarPruebas on the
 * normal board or mostrarPruebas2 on the large board, as chosen by VarPublicas.tableroGrande, and
 * is mapped to an index into casillasQueSeranVerdes. One of seven green variants is then picked.
 * Its texture, text and size value are written back into the shared lists of generarPruebas on the
 * same object. For some squares, the object named after the square number is also painted with
 * fondoVerde. Start must run before ConvertirCasilla, because it caches the sibling components.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityScript.Lang;

[Serializable]
public class casillasVerdes : MonoBehaviour
{
    private mostrarPruebas2 sPrueba2;

    private mostrarPruebas sPrueba;

    private generarPruebas sGenerarPruebas;

    public GameObject[] casillasQueSeranVerdes;

    public Texture[] texturasCasillasVerdes;

    public string[] textosVerdes;

    public GameObject objetoTexto;

    public int randomVariant;

    public int xFinal;

    private int i;

    public RawImage GUIVerde;

    public int[] activarVerdesAlCaer;

    public Texture[] logoVerdeActivado;

    public Texture fondoVerde;

    public virtual void Start()
    {
        // Looks up all three components on this same GameObject. If one is absent, its field stays
        // null.
        this.sPrueba2 = (mostrarPruebas2)this.gameObject.GetComponent("mostrarPruebas2");
        this.sPrueba = (mostrarPruebas)this.gameObject.GetComponent("mostrarPruebas");
        this.sGenerarPruebas = (generarPruebas)this.gameObject.GetComponent("generarPruebas");
    }

    /// <summary>
    /// casillaDeLaPrueba is 1-based. The normal-board values 18, 21 … 35 are the golden slots 17,
    /// 20 … 34 of generarPruebas plus one, which is why the shared lists are indexed with
    /// casillaDeLaPrueba - 1.
    /// </summary>
    public virtual void ConvertirCasilla()
    {
        if (!VarPublicas.tableroGrande)
        {
            // The branches number the ten golden squares from 0 to 9 in board order. A number
            // outside the list leaves i at its value from the previous call.
            if (this.sPrueba.casillaDeLaPrueba == 18)
            {
                this.i = 0;
            }
            else if (this.sPrueba.casillaDeLaPrueba == 21)
            {
                this.i = 1;
                this.CasillaGrandeVerde();
            }
            else if (this.sPrueba.casillaDeLaPrueba == 24)
            {
                this.i = 2;
            }
            else if (this.sPrueba.casillaDeLaPrueba ==  26)
            {
                this.i = 3;
                this.CasillaGrandeVerde();
            }
            else if (this.sPrueba.casillaDeLaPrueba == 28)
            {
                this.i = 4;
            }
            else if (this.sPrueba.casillaDeLaPrueba ==  29)
            {
                this.i = 5;
            }
            else if (this.sPrueba.casillaDeLaPrueba ==  31)
            {
                this.i = 6;
                this.CasillaGrandeVerde();
            }
            else if (this.sPrueba.casillaDeLaPrueba == 32)
            {
                this.i = 7;
            }
            else if (this.sPrueba.casillaDeLaPrueba == 34)
            {
                this.i = 8;
                this.CasillaGrandeVerde();
            }
            else if (this.sPrueba.casillaDeLaPrueba == 35)
            {
                this.i = 9;
            } 
            // Golden squares hold 1 or 2 in this list and ordinary squares hold 0. A green square
            // is set to 2.
            this.sGenerarPruebas.medidatextosTodos[this.sPrueba.casillaDeLaPrueba - 1] = 2;
            // Integer Range excludes 7, so the variant is 0 to 6. Both texturasCasillasVerdes and
            // textosVerdes therefore need seven entries.
            this.randomVariant = UnityEngine.Random.Range(0, 7);
            // Indexed by the 1-based square number itself, not minus one. The array needs at least
            // 36 entries here and 53 on the large board.
            this.activarVerdesAlCaer[this.sPrueba.casillaDeLaPrueba] = this.randomVariant;
            this.casillasQueSeranVerdes[this.i].renderer.material.mainTexture = this.texturasCasillasVerdes[this.randomVariant];
            // Stores the texture read back from the renderer, so that todasCasillas matches what
            // the square now shows.
            this.sGenerarPruebas.todasCasillas[this.sPrueba.casillaDeLaPrueba - 1] = this.casillasQueSeranVerdes[this.i].renderer.material.mainTexture;
            this.sGenerarPruebas.todosTextosJuntos[this.sPrueba.casillaDeLaPrueba - 1] = this.textosVerdes[this.randomVariant];
            Vector3 posicionTexto = this.objetoTexto.transform.position;
            // Raises the text object to y 52.45, and the next line sets its font size to 45.
            posicionTexto.y = 52.45f;
            this.objetoTexto.transform.position = posicionTexto;
            ((TextMesh)this.objetoTexto.GetComponent(typeof(TextMesh))).fontSize = 45;
        }
        else
        {
            // On the large board, squares 15, 18 … 52 are the 20 golden slots 14, 17 … 51 plus
            // one, numbered 0 to 19 in order.
            if (this.sPrueba2.casillaDeLaPrueba == 15)
            {
                this.i = 0;
            }
            else if (this.sPrueba2.casillaDeLaPrueba == 18)
            {
                this.i = 1;
            }
            else if (this.sPrueba2.casillaDeLaPrueba == 20)
            {
                this.i = 2;
                this.CasillaGrandeVerde();
            }
            else if (this.sPrueba2.casillaDeLaPrueba == 23)
            {
                this.i = 3;
            }
            else if (this.sPrueba2.casillaDeLaPrueba ==  25)
            {
                this.i = 4;
            }
            else if (this.sPrueba2.casillaDeLaPrueba ==  27)
            {
                this.i = 5;
            }
            else if (this.sPrueba2.casillaDeLaPrueba ==  30)
            {
                this.i = 6;
                this.CasillaGrandeVerde();
            }
            else if (this.sPrueba2.casillaDeLaPrueba ==  32)
            {
                this.i = 7;
            }
            else if (this.sPrueba2.casillaDeLaPrueba ==  34)
            {
                this.i = 8;
            }
            else if (this.sPrueba2.casillaDeLaPrueba == 36)
            {
                this.i = 9;
            }
            else if (this.sPrueba2.casillaDeLaPrueba == 37)
            {
                this.i = 10;
                this.CasillaGrandeVerde();
            }
            else if (this.sPrueba2.casillaDeLaPrueba == 38)
            {
                this.i = 11;
            }
            
            else if (this.sPrueba2.casillaDeLaPrueba ==  40)
            {
                this.i = 12;
            }
            else if (this.sPrueba2.casillaDeLaPrueba ==  41)
            {
                this.i = 13;
            }
            else if (this.sPrueba2.casillaDeLaPrueba ==  43)
            {
                this.i = 14;
            }
            else if (this.sPrueba2.casillaDeLaPrueba ==  44)
            {
                this.i = 15;
                this.CasillaGrandeVerde();
            }
            else if (this.sPrueba2.casillaDeLaPrueba ==  45)
            {
                this.i = 16;
            }
            else if (this.sPrueba2.casillaDeLaPrueba ==  47)
            {
                this.i = 17;
            }
            else if (this.sPrueba2.casillaDeLaPrueba ==  48)
            {
                this.i = 18;
                this.CasillaGrandeVerde();
            }
            else if (this.sPrueba2.casillaDeLaPrueba == 52)
            {
                this.i = 19;
            }
            this.sGenerarPruebas.medidatextosTodos[this.sPrueba2.casillaDeLaPrueba - 1] = 2;
            this.randomVariant = UnityEngine.Random.Range(0, 7);
            this.activarVerdesAlCaer[this.sPrueba2.casillaDeLaPrueba] = this.randomVariant;
            // Logs the converted square number to the console.
            print("VERDES " + this.sPrueba2.casillaDeLaPrueba);
            this.casillasQueSeranVerdes[this.i].renderer.material.mainTexture = this.texturasCasillasVerdes[this.randomVariant];
            this.sGenerarPruebas.todasCasillas[this.sPrueba2.casillaDeLaPrueba - 1] = this.casillasQueSeranVerdes[this.i].renderer.material.mainTexture;
            this.sGenerarPruebas.todosTextosJuntos[this.sPrueba2.casillaDeLaPrueba - 1] = this.textosVerdes[this.randomVariant];
            Vector3 posicionTexto2 = this.objetoTexto.transform.position;
            posicionTexto2.y = 52.45f;
            this.objetoTexto.transform.position = posicionTexto2;
            ((TextMesh)this.objetoTexto.GetComponent(typeof(TextMesh))).fontSize = 45;
        }
    }

    /// <summary>
    /// Finds the object by the square number as text, for example "21", so an object with that
    /// exact name must exist.
    /// </summary>
    public virtual void CasillaGrandeVerde()
    {
        GameObject casillaGrande = null;
        if (!VarPublicas.tableroGrande)
        {
            casillaGrande = GameObject.Find(this.sPrueba.casillaDeLaPrueba.ToString());
        }
        else
        {
            casillaGrande = GameObject.Find(this.sPrueba2.casillaDeLaPrueba.ToString());
        }
        // Replaces that object's texture with fondoVerde. ConvertirCasilla calls this only for
        // squares 21, 26, 31 and 34 on the normal board, and for 20, 30, 37, 44 and 48 on the
        // large board.
        casillaGrande.renderer.material.mainTexture = this.fondoVerde;
    }
}
