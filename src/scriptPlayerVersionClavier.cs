/*
 * Moves a CharacterController from keys k and j, or from touches whose raycasts hit colliders
 * named Droite, Gauche or Autour. Both inputs write the OuSuisJe string, which then picks the
 * velocity. On the ground the velocity is rebuilt each frame; in the air it is nudged, and key s
 * jumps. Gravity is applied last, and then Move is called.
 */
using UnityEngine;

[System.Serializable]
public class scriptPlayerVersionClavier : MonoBehaviour
{
	public float speed  = 6.0f;
	public float jumpSpeed  = 8.0f;
	public float gravity  = 20.0f;
	public string OuSuisJe;
	public string OuSuisJeJump;
	public Vector2 deltaPos;
	public bool jeToucheBoutonDroite;
	public bool jeToucheBoutonGauche;
	public bool jeToucheBoutonJump;
	public bool Once = true;
	public string directionAuMomentDuSaut;

	/// <summary>
	/// Velocity kept between frames; y builds up gravity until a grounded branch replaces the whole
	/// vector.
	/// </summary>
	private Vector3 moveDirection = Vector3.zero;
	
	public virtual void  Update (){
        CharacterController charCtrler = (CharacterController) GetComponent(typeof(CharacterController));
		
		// Releasing either key returns the state to "Autour", which the release block below turns
		// into a stop.
		if (Input.GetKeyDown("k")) OuSuisJe = "Droite"; if (Input.GetKeyUp("k")) OuSuisJe = "Autour";
		if (Input.GetKeyDown("j")) OuSuisJe = "Gauche"; if (Input.GetKeyUp("j")) OuSuisJe = "Autour";

		if (charCtrler.isGrounded) {
			
			RaycastHit hColider;
			foreach (Touch touch in Input.touches){
			    Ray ray = Camera.main.ScreenPointToRay(touch.position);
	            // Touches are checked in order, so the last touch that hits a named collider
	            // within 300 units decides the state.
	            if(Physics.Raycast(ray, out hColider, 300) && hColider.collider.name == "Droite" || Physics.Raycast(ray, out hColider, 300) && hColider.collider.name == "Gauche") OuSuisJe = hColider.collider.name;
                if(Physics.Raycast(ray, out hColider, 300) && hColider.collider.name == "Autour") OuSuisJe = "Autour";
			}

			if (OuSuisJe == "Droite") {
				jeToucheBoutonDroite = true;
				// Building a fresh vector also resets y, which clears the fall speed that built up
				// while grounded; speed 6 then gives 6 units per second along this object's right
				// axis.
				moveDirection = new Vector3(1, 0, 0);  
				MoveDirection();
			}
			else jeToucheBoutonDroite = false;

			if (OuSuisJe == "Gauche") {
				jeToucheBoutonGauche = true;
				moveDirection = new Vector3(-1, 0, 0);  
				MoveDirection();
			}
			else jeToucheBoutonGauche = false;
////// tap screen				
			if(Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended && OuSuisJe == "Gauche" || Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended && OuSuisJe == "Droite"  || OuSuisJe == "Autour"){
				OuSuisJe = "Autour";
				jeToucheBoutonDroite = false;
				jeToucheBoutonGauche = false;
			
				moveDirection = Vector3.zero;  
			MoveDirection();	
			}
			
		}
		else {
			// Hitting a ceiling makes vertical speed a downward third of jumpSpeed, about -2.67
			// for 8.
			if ((charCtrler.collisionFlags & CollisionFlags.Above) != 0)
		moveDirection.y = -jumpSpeed / 3;
			OuSuisJeJump = "Autre";
			RaycastHit hColiderJump;
			foreach (Touch touch in Input.touches){
			    Ray ray2 = Camera.main.ScreenPointToRay(touch.position);
	            if(Physics.Raycast(ray2, out hColiderJump, 300) && hColiderJump.collider.name == "Droite" || Physics.Raycast(ray2, out hColiderJump, 300) && hColiderJump.collider.name == "Gauche") OuSuisJe = hColiderJump.collider.name;
                if(Physics.Raycast(ray2, out hColiderJump, 300) && hColiderJump.collider.name == "Autour") OuSuisJe = "Autour";
			 	}

			if (OuSuisJe == "Droite") {
				// Below 2.5, x grows by 1000 per second, then by 100 per second, with no upper
				// limit.
				if (moveDirection.x < 2.5f) moveDirection.x += 1000 * Time.deltaTime;
				else moveDirection.x += 100 * Time.deltaTime;
			}

			if (OuSuisJe == "Gauche") {
				// Mirror of the right case with a -1.5 threshold.
				if (moveDirection.x < -1.5f) moveDirection.x -= 100 * Time.deltaTime;
				else moveDirection.x -= 1000 * Time.deltaTime;
			}
		}
		
			// Only the state and flags are cleared here, so airborne velocity carries on.
			if(Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended && OuSuisJe == "Gauche" || Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended && OuSuisJe == "Droite"  || OuSuisJe == "Autour"){
				OuSuisJe = "Autour";
				jeToucheBoutonDroite = false;
				jeToucheBoutonGauche = false;
			
		
			}
		
		if (charCtrler.isGrounded) {			
				 // Jumping comes after the grounded branch, so the vector that branch rebuilt or
				 // zeroed can't overwrite the jump in the same frame.
				 if (Input.GetKeyDown("s")) moveDirection.y = jumpSpeed;		
			
		}
		
		
		// With gravity 20 and 0.02-second frames, y speed drops by 0.4 each frame.
		moveDirection.y -= gravity * Time.deltaTime;
		charCtrler.Move(moveDirection * Time.deltaTime);
	}
	
	public virtual void  MoveDirection (){
		// Callers have just reset moveDirection, so this rotation and scaling never compound
		// across frames.
		moveDirection = transform.TransformDirection(moveDirection);
		moveDirection *= speed;
	}
}
