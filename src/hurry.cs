/*
 * Destroys its own GameObject, after logging, whenever Destruction is invoked.
 */
using UnityEngine;

public class hurry : MonoBehaviour
{
	private void Start()
	{
	}

	private void Destruction()
	{
		print("ohOh");
		Destroy (gameObject);	
	}
}
