/*
 * HappyMinka sends WaitTime to Minka, and CatchEgg sends JustOneSound to CubeEtoile.
 */
using UnityEngine;

public class C_anim_MP : MonoBehaviour {

    public GameObject Minka;
	public GameObject CubeEtoile;

	// Use this for initialization
	void Start () {
	
	}

	void HappyMinka(){
		Minka.SendMessage("WaitTime");
	}

	void CatchEgg(){
		CubeEtoile.SendMessage("JustOneSound");
	}
}
