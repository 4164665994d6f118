/*
 * Records this object's starting position and can make the Player-tagged object a child of this
 * transform, so the player follows it. A coroutine measures how far the object has moved
 * vertically, checking it against a height that is refreshed after each 0.3-second wait.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class padMovement : MonoBehaviour
{
	public float movement  = 1;
	public float speed  = 0.1f;
	public GameObject thisChild;
	public GameObject main_camera_and_hud;
	public GameObject player;
	private float curPosX;
	private float curPosY;
	public bool updateCharPos  = true;
	private bool detachPosition;
	private float MathCos;
	private float thisPos;
	public float posOldY;
	public float diff;
	public bool horizontal;
	public bool vertical;
	public bool droite;
	public bool bas;
	
	public virtual void  Start (){
		curPosX = transform.position.x;
		curPosY = transform.position.y;
		// Seeding posOldY here makes the first diff relative to the starting height.
		posOldY = transform.position.y;
	}
	
	public virtual void  OnCollisionEnter (Collider theObject){
			if (theObject.transform.tag == "Player") {
			}
	}
	
	/// <summary>
	/// Parenting happens once: updateCharPos is cleared after the first call, so later calls leave
	/// the parent alone until the flag is set true again.
	/// </summary>
	public virtual void  attach (){
		GameObject player = GameObject.FindWithTag("Player"); 
		
		if (updateCharPos == true){
			player.transform.parent = transform;
			updateCharPos = false;
		}
	
		if (detachPosition == true){
		  	GameObject actor = GameObject.FindWithTag("actor");
		  	if (player.transform.IsChildOf(actor.transform) == true)return;
				player.transform.parent = actor.transform;
				detachPosition = false; 
		}	
	}
	
	public virtual IEnumerator  ControlPositionY (){
		// The result is scaled by 1000, so a rise of 0.002 since posOldY was last stored gives 2.
		diff = (transform.position.y - posOldY) * 1000;	
		yield return new WaitForSeconds(.3f);
		// posOldY is refreshed only after the wait, so the next run measures against the height at
		// the end of this one.
		posOldY = transform.position.y;
		print("diff : " + diff);	
	}
}
