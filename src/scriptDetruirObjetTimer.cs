/*
 * Destroys its own game object on request, or raises it 1000 local units for ten seconds and then
 * lowers it by the same amount.
 */
using UnityEngine;
using System.Collections;

public class scriptDetruirObjetTimer : MonoBehaviour {
	
	public GameObject Poulet;
	
	public virtual void Destruction () {
		
	Destroy(gameObject);
		
	}

	public virtual IEnumerator DeplacementCoffre () {

	Vector3 positionHaute = transform.localPosition;
	positionHaute.y = transform.localPosition.y + 1000;
	transform.localPosition = positionHaute;

	yield return new WaitForSeconds(10);

	// The drop works from the current y, so any move made during the wait carries over.
	Vector3 positionBasse = transform.localPosition;
	positionBasse.y = transform.localPosition.y - 1000;
	transform.localPosition = positionBasse;
		
	}
}
