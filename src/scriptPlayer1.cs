/*
 * Moves a CharacterController by touch. While the character is grounded, each touch is raycast and
 * the hit collider's name picks the move: "Gauche" or "Droite" walks left or right, "Jump" sets an
 * upward speed, and a miss stops the move. Gravity and the move are applied every frame, grounded
 * or not.
 */
using UnityEngine;
using System;

[System.Serializable]
public class scriptPlayer1 : MonoBehaviour {

	public float speed;
	public float jumpSpeed;
	public float gravity;
	public string OuSuisJe;
	public Vector2 deltaPos;
	private Vector3 moveDirection;
	
	public scriptPlayer1 (){
		speed=6.0f;
		jumpSpeed=8.0f;
		gravity=20.0f;
		moveDirection=Vector3.zero;
	}
	
	public virtual void Update (){
		// Assumes a CharacterController on the same object.
		CharacterController controller=(CharacterController)GetComponent(typeof(CharacterController));
		RaycastHit hit=new RaycastHit();
		foreach (Touch touch  in Input.touches) {
		Ray ray=Camera.main.ScreenPointToRay(touch.position);
		if (controller.isGrounded){
		if (Physics.Raycast(ray.origin,ray.direction,out hit , 300)) {
		// The loop overwrites OuSuisJe for every touch, so the last touch decides.
		OuSuisJe=hit.collider.name;
		}
		else {
		OuSuisJe="nothing";
		}
		// These phase checks read touch 0, not the touch currently in the loop.
		if ((Input.touchCount > 0 && Input.GetTouch (0).phase == TouchPhase.Stationary && OuSuisJe=="Gauche") || (Input.touchCount > 0 && Input.GetTouch (0).phase == TouchPhase.Stationary && OuSuisJe=="Droite") || (Input.touchCount > 0 && Input.GetTouch (0).phase == TouchPhase.Began && OuSuisJe=="Gauche") || (Input.touchCount > 0 && Input.GetTouch (0).phase == TouchPhase.Began && OuSuisJe=="Droite")) {
		if (OuSuisJe=="Gauche"){
		moveDirection=new Vector3(-1,0,0);
		MoveDirection ();
		}
		if (OuSuisJe=="Droite"){
		moveDirection=new Vector3(1,0,0);
		MoveDirection ();
		}
		}
		
		
		if ((Input.touchCount > 0 && Input.GetTouch (0).phase == TouchPhase.Ended && OuSuisJe=="Gauche") || (Input.touchCount > 0 && Input.GetTouch (0).phase == TouchPhase.Ended && OuSuisJe=="Droite")) {
		moveDirection=Vector3.zero;
		MoveDirection ();
		}
		if(OuSuisJe=="nothing"){
		moveDirection=Vector3.zero;
		MoveDirection ();
		}
		if (OuSuisJe=="Jump"){
		moveDirection.y=jumpSpeed;
		}
		}
		}
		
		// Gravity lowers y by 20 per second; at 60 fps that is about 0.33 per frame, and the drop
		// keeps growing until a walk or stop resets y.
		moveDirection.y-=gravity*Time.deltaTime;
	
	
		controller.Move(moveDirection*Time.deltaTime);
	}
	
	public virtual void MoveDirection (){
		// Turns the local direction into world space, then scales it by speed; Droite on an
		// unrotated object gives (6, 0, 0).
		moveDirection=transform.TransformDirection(moveDirection);
		moveDirection*=speed;
	}
	
	public virtual void Main (){
	}
	
}
