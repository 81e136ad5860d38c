/*
 * Shows a randomly chosen challenge card in an animated sequence. A GUI button creates the card
 * and a second camera. Update slides the card toward the camera, a coroutine waits half a second,
 * and then the camera orbits to the card's far side and sets the 3D text. The flags drive the
 * phases in order: estadoEfecto for the slide, efectoGirar for the orbit, and retoActivo for the
 * time the card is shown. Any key pressed after the slide removes both objects and resets the
 * flags, so the button appears again.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

[Serializable]
public class NULLhacerPrueba : MonoBehaviour
{
    public Mesh malla;

    private int reto;

    public Texture[] retos;

    private bool retoActivo;

    private bool estadoEfecto;

    private bool efectoMostrar;

    private bool efectoGirar;

    private GameObject carta;

    private GameObject camara;

    public TextMesh textura3d;

    public virtual void Update()
    {
        if (this.estadoEfecto)
        {
            // The card is found by name every frame. The orbit phase also rotates around carta, so
            // the slide must run before the orbit.
            this.carta = GameObject.Find("cartaReto");
            // At 300 units per second, the 50-unit trip from z 50 to z 0 takes about 0.17 seconds.
            this.carta.transform.position = Vector3.MoveTowards(this.carta.transform.position, new Vector3(0f, 50f, 0f), 300f * Time.deltaTime);
            if (this.carta.transform.position == new Vector3(0f, 50f, 0f))
            {
                StartCoroutine(this.Esperar());
            }
        }
        if (this.efectoGirar)
        {
            // The camera starts at (0,50,-5) and orbits the card at z 0; a 180-degree turn brings
            // it to z 5. At 200 degrees per second, that takes about 0.9 seconds.
            this.camara.transform.RotateAround(this.carta.transform.position, Vector3.up, 200f * Time.deltaTime);
            if (this.camara.transform.position.z >= 0f)
            {
                this.textura3d.text = "Prueba\n numero: \n" + this.reto;
            }
            if (this.camara.transform.position.z > 4.99f)
            {
                // Snaps the camera to the exact end point, because the last per-frame step passes
                // the 4.99 threshold by a varying amount.
                this.camara.transform.position = new Vector3(0f, 50f, 5f);
                this.camara.transform.LookAt(this.carta.transform);
                this.efectoMostrar = true;
                this.efectoGirar = false;
            }
        }
    }

    public virtual IEnumerator Esperar()
    {
        yield return new WaitForSeconds(0.5f);
        this.retoActivo = true;
        this.efectoGirar = true;
        this.estadoEfecto = false;
    }

    public virtual void OnGUI()
    {
        if (!this.retoActivo)
        {
            if (GUILayout.Button("Reto"))
            {
                this.CrearCarta();
                this.CrearCamara();
                this.retoActivo = true;
            }
        }
        else if (Input.anyKeyDown && !this.estadoEfecto)
        {
            // Key presses during the slide are ignored because of the estadoEfecto test.
            // Destroying the front also removes the back, which is parented to it.
            GameObject cartaExistente = GameObject.Find("cartaReto");
            GameObject camaraExistente = GameObject.Find("camaraReto");
            this.textura3d.text = string.Empty;
            Destroy(cartaExistente);
            Destroy(camaraExistente);
            this.retoActivo = false;
            this.efectoGirar = false;
            this.StopAllCoroutines();
        }
    }

    public virtual void CrearCarta()
    {
        // Picks an index from 0 to 3 for the front face. retos must also have an entry at index 5,
        // which is used for the back.
        this.reto = UnityEngine.Random.Range(0, 4);
        GameObject frente = new GameObject("cartaReto");
        frente.AddComponent("MeshFilter");
        frente.AddComponent("MeshRenderer");
        ((MeshFilter)frente.GetComponent(typeof(MeshFilter))).mesh = this.malla;
        frente.transform.localScale = new Vector3(5f, 2.5f, 0.05f);
        frente.transform.position = new Vector3(0f, 50f, 50f);
        frente.transform.eulerAngles = new Vector3(0f, 0f, 90f);
        frente.renderer.material.mainTexture = this.retos[this.reto];
        GameObject dorso = new GameObject("cartaReto2");
        dorso.AddComponent("MeshFilter");
        dorso.AddComponent("MeshRenderer");
        ((MeshFilter)dorso.GetComponent(typeof(MeshFilter))).mesh = this.malla;
        dorso.transform.localScale = new Vector3(5f, 2.5f, 0.05f);
        // The back sits 0.05 behind the front, matching the card's thickness scale.
        dorso.transform.position = new Vector3(0f, 50f, 50.05f);
        dorso.transform.eulerAngles = new Vector3(0f, 0f, 90f);
        dorso.renderer.material.mainTexture = this.retos[5];
        dorso.transform.parent = frente.transform;
        this.estadoEfecto = true;
    }

    public virtual void CrearCamara()
    {
        GameObject objetoCamara = new GameObject("camaraReto");
        // Depth clear flags with depth 10 draw this camera over cameras of lower depth without
        // erasing their image.
        objetoCamara.AddComponent("Camera");
        ((Camera)objetoCamara.GetComponent(typeof(Camera))).clearFlags = CameraClearFlags.Depth;
        ((Camera)objetoCamara.GetComponent(typeof(Camera))).depth = 10f;
        // Places the camera 5 units in front of the card's end position at z 0.
        objetoCamara.transform.position = new Vector3(0f, 50f, -5f);
        this.camara = objetoCamara;
    }
}
