using System;
using UnityEngine;

[Serializable]
public class scriptStarDecor : MonoBehaviour
{
    public new void Start()
    {
    }

    public void RandomVitesse()
    {
        float num = UnityEngine.Random.Range(0.1f, 2f);
    }
}
