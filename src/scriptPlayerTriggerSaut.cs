/*
 * Sets SautEnable each frame from a downward ray; the player script reads it as its jump gate.
 */
using UnityEngine;

[System.Serializable]
public class scriptPlayerTriggerSaut : MonoBehaviour {
	public Transform Player;
	public bool SautEnable;
	public int Plusplus;
	public bool DetectionPlateform;
	public bool teteProchePlateforme;

	// Use this for initialization
	void Start () {
		
	}

	
	// Update is called once per frame
	void Update () {
		RaycastHit hitsol2;
		
		float newdistanceWithGround= 1;
		
		// A miss leaves the distance at 1, which is below 15, so having nothing underneath still
		// enables the jump.
		if (Physics.Raycast(transform.position, new Vector3(0,-1,0), out hitsol2))
			newdistanceWithGround = hitsol2.distance;
		if (newdistanceWithGround < 15)
			SautEnable = true;
				else 
							SautEnable = false;
		
		
		Debug.DrawLine (transform.position, hitsol2.point,Color.red);
					
	}
}
