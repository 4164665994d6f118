using UnityEngine;

[System.Serializable]
public class scriptSceneFin : MonoBehaviour {
	public GameObject Rideau;

	// Use this for initialization
	void Start () {

		 // Looks up the curtain by name at start, so the inspector value of Rideau is always
		 // replaced.
		 Rideau= GameObject.Find ("DecorFond_Ri");
		Rideau.animation.Play("animRideauOuverture_NiveauFin");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
