using UnityEngine;

/// <summary>
/// Has no behaviour of its own; Start and Update are empty.
/// </summary>
public class scriptDeplacerCoffre : MonoBehaviour {
	
	//Lance par le cte un changement de animation de l'objet ;)
	
	//Pour les objst deplaceable ms rapide a lutiliser que les anim hÃ©hÃ©

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
