using UnityEngine;

public class scriptEclatEtoile : MonoBehaviour {
	
	public GameObject target;

	// Use this for initialization
	void Start () {
		
		// A "Target" object must exist at Start, or Update fails every frame.
		target = GameObject.Find("Target");
		
	}
	
	// Update is called once per frame
	void Update () {
		// 150 units per second regardless of frame rate; MoveTowards never overshoots the target.
		transform.position = Vector3.MoveTowards(transform.position, target.transform.position, 150 * Time.deltaTime); 

	}
	 
void  OnTriggerEnter ( Collider other  ){
	if (other.name == "Target")
		Destroy (gameObject);
}

}
