/*
 * Keeps a neon renderer hidden until a collider with the matching numbered name enters its
 * trigger, for example Neon_03_ for Neon_Clignote_03, with pairs 01 to 06. The neon is then shown
 * and the Clignote coroutine plays a flicker, holds the light on, flickers again and finally hides
 * it and clears NeonGo.
 */
using UnityEngine;
using System.Collections;

public class NeonSeul : MonoBehaviour {

    private bool useSound;
    private Vector3 RepopPos;
    private Vector3 DestroyPos;

    public bool K;

    private bool NeonGo;

    void Start() {

        renderer.enabled = false;
        RepopPos = new Vector3(0, 10000, 0);
        DestroyPos = Vector3.zero;


    }

    void OnTriggerEnter(Collider other) {

        // Each check pairs one trigger name with one neon name, so a neon reacts only to its own
        // number. A second entry starts another coroutine alongside any that is still running.
        if ((other.name == "Neon_01_") && (gameObject.name == "Neon_Clignote_01"))
        {
            NeonGo = true;
            renderer.enabled = true;
            StartCoroutine(Clignote());


        }
        if ((other.name == "Neon_02_") && (gameObject.name == "Neon_Clignote_02"))
        {
            NeonGo = true;
            renderer.enabled = true;
            StartCoroutine(Clignote());


        }
        if ((other.name == "Neon_03_") && (gameObject.name == "Neon_Clignote_03"))
        {
            NeonGo = true;
            renderer.enabled = true;
            StartCoroutine(Clignote());


        }
        if ((other.name == "Neon_04_") && (gameObject.name == "Neon_Clignote_04"))
        {
            NeonGo = true;
            renderer.enabled = true;
            StartCoroutine(Clignote());


        }
        if ((other.name == "Neon_05_") && (gameObject.name == "Neon_Clignote_05"))
        {
            NeonGo = true;
            renderer.enabled = true;
            StartCoroutine(Clignote());


        }
        if ((other.name == "Neon_06_") && (gameObject.name == "Neon_Clignote_06"))
        {
            NeonGo = true;
            renderer.enabled = true;
            StartCoroutine(Clignote());


        }
    }

    /// <summary>
    /// Traced timeline: three 0.03 s steps of on, off, on, then 5 s lit, then three more 0.03 s
    /// steps. The renderer ends hidden about 5.18 s after the trigger entry.
    /// </summary>
    IEnumerator Clignote()
    {
        yield return new WaitForSeconds(0.03f);
        renderer.enabled = true;
        yield return new WaitForSeconds(0.03f);
        renderer.enabled = false;
        yield return new WaitForSeconds(0.03f);
        renderer.enabled = true;
        yield return new WaitForSeconds(5);
        yield return new WaitForSeconds(0.03f);
        renderer.enabled = true;
        yield return new WaitForSeconds(0.03f);
        renderer.enabled = false;
        yield return new WaitForSeconds(0.03f);
        renderer.enabled = true;

        renderer.enabled = false;

        NeonGo = false;
    }
}
