/*
 * Holds only an inspector-set integer, propultionEnX, and defines no behaviour here.
 */
using UnityEngine;

[System.Serializable]
public class scriptBumper : MonoBehaviour
{
    public int propultionEnX;

    public virtual void Main()
    {
    }
}
