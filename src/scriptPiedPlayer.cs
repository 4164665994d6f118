using UnityEngine;

/// <summary>
/// The player's foot trigger: it notes the chest it stands in, so that scriptPlayer, while
/// falling, bounces up and breaks it.
/// </summary>
[System.Serializable]
public class scriptPiedPlayer : MonoBehaviour {
	
	public bool Touche_Coffre;
	
	private GameObject Coffre;
	
	void OnTriggerEnter (Collider other) {
		if (other.GetComponent<scriptCoffre>()) {
			Touche_Coffre = true;
			Coffre = other.gameObject;
		}
	}
	
	void OnTriggerExit (Collider other) {
		if (other.GetComponent<scriptCoffre>())
			Touche_Coffre = false;
	}
	
	public void DetruirCoffre () {
		Destroy(Coffre);
	}
}
