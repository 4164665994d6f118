using UnityEngine;
using System;

[System.Serializable]
public class scriptPlayer2 : MonoBehaviour {

	public float speed;
	public float jumpSpeed;
	public float gravity;
	public string OuSuisJe;
	public string OuSuisJeJump;
	public Vector2 deltaPos;
	public bool jeToucheBoutonDroite;
	public bool jeToucheBoutonGauche;
	public bool jeToucheBoutonJump;
	public bool Once;
	public string directionAuMomentDuSaut;
	private Vector3 moveDirection;
	
	public scriptPlayer2 (){
		speed=6.0f;
		jumpSpeed=8.0f;
		gravity=20.0f;
		Once=true;
		moveDirection=Vector3.zero;
	}
	
	/// <summary>
	/// The "l" key stands in for the left button for one frame only; every other frame starts from
	/// "Autour".
	/// </summary>
	public virtual void Update (){
		if(Input.GetKeyDown("l")){
		print("lefet");
		OuSuisJe="Gauche";
		}
		else{
		OuSuisJe="Autour";
		}
		CharacterController controller=(CharacterController)GetComponent(typeof(CharacterController));
		
		
		if (controller.isGrounded){  //Si le perso touche le sol
		RaycastHit hit=new RaycastHit();
		foreach (Touch touch  in Input.touches) {
		Ray ray=Camera.main.ScreenPointToRay(touch.position);
		// The && binds tighter than ||, so each half is its own raycast and name test.
		if (Physics.Raycast(ray.origin,ray.direction,out hit , 300) && hit.collider.name=="Droite" || Physics.Raycast(ray.origin,ray.direction,out hit , 300) && hit.collider.name=="Gauche") {
		OuSuisJe=hit.collider.name;
		}
		if (Physics.Raycast(ray.origin,ray.direction,out hit , 300) && hit.collider.name=="Autour") {
		OuSuisJe="Autour";
		}
		
		if (OuSuisJe=="Droite"){
		jeToucheBoutonDroite=true;
		moveDirection=new Vector3(1,0,0);
		MoveDirection ();
		}
		else{
		jeToucheBoutonDroite=false;
		}
		
		if (OuSuisJe=="Gauche"){
		jeToucheBoutonGauche=true;
		moveDirection=new Vector3(-1,0,0);
		MoveDirection ();
		}
		else{
		jeToucheBoutonGauche=false;
		}
		}
		
		
		// Also runs in the air; a zero vector wipes the vertical speed, and then only gravity
		// applies.
		if ((Input.touchCount > 0 && Input.GetTouch (0).phase == TouchPhase.Ended && OuSuisJe=="Gauche") || (Input.touchCount > 0 && Input.GetTouch (0).phase == TouchPhase.Ended && OuSuisJe=="Droite") || OuSuisJe=="Autour") {
		OuSuisJe="Autour";
		
		jeToucheBoutonDroite=false;
		jeToucheBoutonGauche=false;
	
		moveDirection=Vector3.zero;
		MoveDirection ();
		}
		
		
		
		if (controller.isGrounded){  //Si le perso touche le sol
		hit=new RaycastHit();
		foreach (Touch touch in Input.touches) {
		Ray ray=Camera.main.ScreenPointToRay(touch.position);
		if (Physics.Raycast(ray.origin,ray.direction,out hit , 300) && hit.collider.name=="Jump"){
		OuSuisJeJump=hit.collider.name;
		}
		// The jump starts only on the first frame of a touch on Jump, so holding the button does
		// not repeat it.
		if (OuSuisJeJump=="Jump" && touch.phase == TouchPhase.Began){ //si il touche Jump
		if (OuSuisJe=="Droite"){       //Si il tourne a droite alors la direction au moment du Jump=Droite
		directionAuMomentDuSaut ="Droite";
			}
		else{                        //Si il tourne a gauchealors la direction au moment du Jump=Gauche
		directionAuMomentDuSaut ="Gauche";
			}
			
		jeToucheBoutonJump=true;  //Le perso a touche le bouton Jump
		moveDirection.y=jumpSpeed;
		Once=true;
		}
		else{            //Sinon le perso n'a pas touche le bouton Jump
		jeToucheBoutonJump=false;
	    }
		
		if (touch.phase == TouchPhase.Ended && OuSuisJeJump=="Jump"){ //Si le perso arrete de toucher le bouton Jump alors Autre
		OuSuisJeJump="Autre";
		jeToucheBoutonJump=false;
		}
		}
		}
		}
		else{
			// In the air the jump button is ignored and only steering is read.
			OuSuisJeJump="Autre";
		RaycastHit hit=new RaycastHit();
		foreach (Touch touch in Input.touches) {
		Ray ray=Camera.main.ScreenPointToRay(touch.position);
		if (Physics.Raycast(ray.origin,ray.direction,out hit , 300) && hit.collider.name=="Droite" || Physics.Raycast(ray.origin,ray.direction,out hit , 300) && hit.collider.name=="Gauche") {  //Si il touche un bouton permettant de changer de direction
		OuSuisJe=hit.collider.name;
		}
		if (Physics.Raycast(ray.origin,ray.direction,out hit , 300) && hit.collider.name=="Autour") {   //Si il ne touche aucun bouton permettant de changer de direction
		OuSuisJe="Autour";
		}
		}	
			
		// Air steering grows the horizontal speed: fast up to the threshold, then slowly. At 60
		// fps, 1000 × 1/60 adds about 16.7 a frame.
		if (OuSuisJe=="Droite"){
			if(moveDirection.x<2.5f){
		moveDirection.x+=(1000*Time.deltaTime);
			}
			else{
		moveDirection.x+=(100*Time.deltaTime);
			}
		}
		
		if (OuSuisJe=="Gauche"){
			// Left uses a threshold of -1.5 where right uses 2.5, so the two sides speed up
			// differently.
			if(moveDirection.x<-1.5f){
		moveDirection.x-=(100*Time.deltaTime);
			}
			else{
		moveDirection.x-=(1000*Time.deltaTime);
			}
		}
		}

		// Ending a touch drops the button flags but leaves the current velocity alone.
		if ((Input.touchCount > 0 && Input.GetTouch (0).phase == TouchPhase.Ended && OuSuisJe=="Gauche") || (Input.touchCount > 0 && Input.GetTouch (0).phase == TouchPhase.Ended && OuSuisJe=="Droite") || OuSuisJe=="Autour") {
			OuSuisJe="Autour";
		jeToucheBoutonDroite=false;
		jeToucheBoutonGauche=false;
		}
	
		moveDirection.y-=gravity*Time.deltaTime;
	
	
		controller.Move(moveDirection*Time.deltaTime);
	}
	
	public virtual void MoveDirection (){
		moveDirection=transform.TransformDirection(moveDirection);
		moveDirection*=speed;
	}
	
	public virtual void Main (){
	}
	
}
