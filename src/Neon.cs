/*
 * Hides the renderer briefly on a repeating cycle driven by Time.time, starting three seconds
 * after Start.
 */
using UnityEngine;

public class Neon : MonoBehaviour {

    private float clignote = 0.5f;

    public float FlashFreq;
    public float FlashStart;

    void Start() {

        FlashStart = Time.time + 3;
        FlashFreq = 0.1f;


    }

    void Update() {

        if ((Time.time > FlashStart + 0.2) || Time.time > FlashStart + 0.5)
        {
            clignote = 9;
            renderer.enabled = true;
            FlashStart = Time.time + 3;
        }
        // With FlashStart three seconds ahead, the renderer is hidden from FlashStart + 0.08 until
        // FlashStart + 0.2, when it reappears and FlashStart moves three seconds on.
        if (Time.time > FlashStart + 0.080)
        {
            clignote = 0.1f;
            renderer.enabled = false;
        }


        InvokeRepeating("Clignement", 0.01f, clignote);


    }

    void Clignement()
    {

    }
}
