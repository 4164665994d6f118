using UnityEngine;

[System.Serializable]
public class scriptPlayerEnnemiControl : MonoBehaviour {
	public Transform Player;
	public GameObject EnnemiTempo;

	void Start () {

		// Layers 9 and 17 never collide, for every object in the scene.
		Physics.IgnoreLayerCollision(9,17,true);
	}

	void Update () {
		RaycastHit hitsol;
		float distanceWithGround= 1;

		// A miss leaves hitsol empty, with no transform to read.
		if (Physics.Raycast(transform.position, new Vector3(0,-1,0), out hitsol))
				distanceWithGround = hitsol.distance;

		//Gestion trigger tué ennemi
				if (hitsol.transform && (hitsol.transform.tag == "Ennemis") && (distanceWithGround <= 20)){
					((scriptPlayer)Player.GetComponent(typeof(scriptPlayer))).JumpEnnemiTuer ();
					
				}

		Debug.DrawLine (transform.position, hitsol.point,Color.red);
	}
}
