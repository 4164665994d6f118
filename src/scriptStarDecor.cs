/*
 * Star decoration behaviour; RandomVitesse draws a float from 0.1 to 2.
 */
using System;
using UnityEngine;

[Serializable]
public class scriptStarDecor : MonoBehaviour
{
    public void Start()
    {
    }

    public void RandomVitesse()
    {
        float vitesse = UnityEngine.Random.Range(0.1f, 2f);
    }
}
