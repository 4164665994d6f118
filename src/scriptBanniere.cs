/*
 * Keeps the renderer hidden. When RendererVisible runs as a coroutine, it shows the renderer for a
 * fixed two seconds.
 */
using UnityEngine;
using System.Collections;

public class scriptBanniere : MonoBehaviour {

	// Use this for initialization
	void Start () {
		renderer.enabled = false;
	}
	
	IEnumerator RendererVisible(int Temps)
	{
		renderer.enabled = true;
	    yield return new WaitForSeconds(2);
		renderer.enabled = false;
	}
}
