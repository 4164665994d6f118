/*
 * Shows a banner by moving it to y = 0.1 for four seconds, then back out to y = 50. Possible
 * blocks overlapping runs, so calls made during the wait do nothing.
 */
using UnityEngine;
using System.Collections;

public class scriptBanniere1 : MonoBehaviour {

	
	public bool Possible = true;
	
	void Start () {
		
	}
	private IEnumerator RendererVisibleR() {
		if (Possible) {
			Possible = false;
			
			transform.localPosition = new Vector3 (transform.localPosition.x, 0.1f, transform.localPosition.z);
			
			yield return new WaitForSeconds (4);
			
			transform.localPosition = new Vector3 (transform.localPosition.x, 50, transform.localPosition.z);
			
			Possible = true;
		}
		
	}
	
	
}
