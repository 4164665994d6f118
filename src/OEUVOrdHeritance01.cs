/*
 * Destroys its own object when a collider named CharacterRoll enters its trigger.
 */
using UnityEngine;

public class OEUVOrdHeritance01 : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}


	void OnTriggerEnter(Collider other) {
	
		if (other.name == "CharacterRoll") {


			Destroy(gameObject);
		}



	}
}
