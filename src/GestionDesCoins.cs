/*
 * Component whose Start and Update are empty, so it does nothing at runtime.
 */
using UnityEngine;

[System.Serializable]
public class GestionDesCoins : MonoBehaviour
{
	public virtual void Start()
	{
	}

	public virtual void Update()
	{
	}
}
