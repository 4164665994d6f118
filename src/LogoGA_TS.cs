/*
 * Destroys its own object two seconds after Start, through Invoke by method name.
 */
using UnityEngine;

[System.Serializable]
public class LogoGA_TS : MonoBehaviour
{
	public virtual void Start()
	{
		Invoke("Destroction", 2);
	}

	public virtual void Destroction()
	{
		Destroy(gameObject);
	}
}
