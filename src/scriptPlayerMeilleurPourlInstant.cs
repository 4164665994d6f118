/*
 * Drives a character on a 2D plane through a CharacterController, using keyboard keys and screen
 * touches that are ray-cast onto colliders named "Droite", "Gauche", "Autour" and "Jump". Update
 * turns input into the string state OuSuisJe and then takes a ground or air path. On the ground,
 * GestionAccelerationPerso raises speed and MoveDirection turns a local unit vector into a scaled
 * world velocity; in the air, the horizontal velocity is nudged directly. Jumps are gated by
 * SautEnable on the scriptPlayerTriggerSaut of PlayerTriggerSaut and by Un_Saut_A_La_Fois, and
 * OnTriggerEnter wraps the character between four edge triggers.
 */
using UnityEngine;

[System.Serializable]
public class scriptPlayerMeilleurPourlInstant : MonoBehaviour {
	private Vector3 moveDirection = Vector3.zero;
	public float speed =6.0f;
	public float maxSpeed =6f;
	public float jumpSpeed = 8.0f;
	public float AccelerationPlayer = 400;
	public float gravity = 20.0f;
	public string OuSuisJe;
	public string OuSuisJeJump;
	public Vector2 deltaPos = Vector2.zero;
	public bool jeToucheBoutonDroite;
	public bool jeToucheBoutonGauche;
	public bool jeToucheBoutonJump;
	/// <summary>
	/// Cleared when the gated check finds the Jump collider and set back to true only on a grounded
	/// frame, so that check is skipped until the character lands.
	/// </summary>
	public bool Un_Saut_A_La_Fois = true;
	public string directionAuMomentDuSaut;
	public AudioClip jumpAudio;
	public Transform PlayerTriggerSaut;
	public Transform TriggerBasDroite;
	public Transform TriggerBasGauche;
	public Transform TriggerHautDroite;
	public Transform TriggerHautGauche;
	public bool PlayerTouchGround;
	
	void Update ()  
	{	

		//petit correctif bloqué en Z
				// Z is forced to 0 every frame so the character stays on the 2D plane.
				transform.position = new Vector3 (transform.position.x, transform.position.y, 0);
			
		if (Input.GetKeyDown ("k"))
						OuSuisJe = "Droite";

				if (Input.GetKeyUp ("k"))
						OuSuisJe = "Autour";

				if (Input.GetKeyDown ("j"))
						OuSuisJe = "Gauche";

				if (Input.GetKeyUp ("j"))
						OuSuisJe = "Autour";

		CharacterController controller = (CharacterController) GetComponent(typeof(CharacterController));



		//GESTION DU SAUT
		//test si Trigger entre sol et player est en saut enable 

if (((scriptPlayerTriggerSaut)PlayerTriggerSaut.GetComponent(typeof(scriptPlayerTriggerSaut))).SautEnable == true)
		{
		if (Un_Saut_A_La_Fois == true) // evite que le player tape le plafond et fasse un double saut !! comme dans VVVVVVV
					{
							RaycastHit hitJump;
							//toujours vitesse fixe en laissant en y our le saut!!
							foreach (Touch touch in Input.touches)
							{
		
								Ray rayJump = Camera.main.ScreenPointToRay(touch.position);
							
								if (Physics.Raycast (rayJump, out hitJump, 300) && hitJump.collider.name == "Jump")
								{
									OuSuisJeJump = hitJump.collider.name;
									Un_Saut_A_La_Fois = false;
										
								}

								// jeToucheBoutonJump is rewritten for every touch, so with several
								// touches the last one in Input.touches decides its value.
								if ((OuSuisJeJump == "Jump") && (touch.phase == TouchPhase.Began)) {
	
								

									audio.PlayOneShot (jumpAudio);
									if (OuSuisJe == "Droite")
											directionAuMomentDuSaut = "Droite";
									else
											directionAuMomentDuSaut = "Gauche";


									jeToucheBoutonJump = true;
									moveDirection.y = jumpSpeed;

								} else
									jeToucheBoutonJump = false;
								if (touch.phase == TouchPhase.Ended && OuSuisJeJump == "Jump") {
									OuSuisJeJump = "Autre";
									jeToucheBoutonJump = false;
										
								}

							}
					}
		}
		
		
		if (controller.isGrounded== true)
		{
			Un_Saut_A_La_Fois = true;
			PlayerTouchGround = true;

			//Gestion souris/tactil SOL
			RaycastHit rayhit2;
			foreach (Touch touch in Input.touches)
			{
				
				Ray ray2 = Camera.main.ScreenPointToRay(touch.position);

				// && binds tighter than ||, so this reads as (hit and "Droite") or (hit and
				// "Gauche"), casting the same ray up to twice; the next line reads the hit stored
				// by the last cast.
				if (Physics.Raycast (ray2, out rayhit2, 300) && rayhit2.collider.name == "Droite" || Physics.Raycast (ray2, out rayhit2, 300) && rayhit2.collider.name == "Gauche" )
					OuSuisJe = rayhit2.collider.name;

				if (Physics.Raycast (ray2, out rayhit2, 300) && rayhit2.collider.name == "Autour" )
				{

					speed =0;
					OuSuisJe = "Autour";
	
				}
			}

		if (OuSuisJe == "Droite")
						{
	
					Quaternion rotationDroite = transform.rotation;
					rotationDroite.y = 180;
					transform.rotation = rotationDroite;
								GestionAccelerationPerso ();
							jeToucheBoutonDroite = true;
						// This is a local unit vector that MoveDirection turns into world space
						// with the current rotation, so both branches use (-1,0,0) and the
						// rotation set just above decides where it points.
						moveDirection = new Vector3 (-1, 0, 0);
						
						MoveDirection ();


						}
						else
					jeToucheBoutonDroite = false;
		
		if (OuSuisJe == "Gauche")
									{
											Quaternion rotationGauche = transform.rotation;
											rotationGauche.y = 0;
											transform.rotation = rotationGauche;
											GestionAccelerationPerso ();
											jeToucheBoutonGauche = true;
											moveDirection = new Vector3 (-1, 0, 0);
								
								MoveDirection ();
										
					}
										else
					jeToucheBoutonGauche = false;



				//Arrêt joueur si appuye sur Stop
					if ((Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended && OuSuisJe == "Gauche") || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended && OuSuisJe == "Droite") || (OuSuisJe == "Autour")) {

					// moveDirection is zeroed here, y included; the jump loop below runs
					// afterwards, so a jump started on the same frame still keeps jumpSpeed.
					speed = 0;
					OuSuisJe = "Autour";
					jeToucheBoutonDroite = false;
					jeToucheBoutonGauche = false;
					moveDirection= Vector3.zero;
					MoveDirection ();

					
		
						}	

						RaycastHit hitJump2;
						foreach (Touch touch in Input.touches)
						{
				
							Ray rayJump2 = Camera.main.ScreenPointToRay(touch.position);

							// Same as the gated loop but without Un_Saut_A_La_Fois, so any
							// grounded frame can start a jump.
							if (Physics.Raycast (rayJump2, out hitJump2, 300) && hitJump2.collider.name == "Jump")
									OuSuisJeJump = hitJump2.collider.name;

							if ((OuSuisJeJump == "Jump") && (touch.phase == TouchPhase.Began)) {



								audio.PlayOneShot (jumpAudio);
								if (OuSuisJe == "Droite")
										directionAuMomentDuSaut = "Droite";
								else
										directionAuMomentDuSaut = "Gauche";


								jeToucheBoutonJump = true;
								moveDirection.y = jumpSpeed;

							} else
								jeToucheBoutonJump = false;
							if (touch.phase == TouchPhase.Ended && OuSuisJeJump == "Jump") {
								OuSuisJeJump = "Autre";
								jeToucheBoutonJump = false;
					
							}

						}
		
	} else {
		//GESTION DU SAUT
		PlayerTouchGround = false;
			
		// Apply Gravity when in the air ! (Controler jump 1 fois avant de gérer la gravité
		if ((controller.collisionFlags & CollisionFlags.Above) !=0)
		moveDirection.y = -jumpSpeed/4;
		// Reset on every airborne frame, so a Jump hit must be found again by the gated check at
		// the top of Update before another jump can start.
		OuSuisJeJump = "Autre";
		RaycastHit hitAir;
		foreach (Touch touch in Input.touches)
		{
			
			Ray rayair = Camera.main.ScreenPointToRay(touch.position);
			
			if (Physics.Raycast (rayair, out hitAir, 300) && hitAir.collider.name == "Droite" || Physics.Raycast (rayair, out hitAir, 300) && hitAir.collider.name == "Gauche" )
				OuSuisJe = hitAir.collider.name;
			
			if (Physics.Raycast (rayair, out hitAir, 300) && hitAir.collider.name == "Autour" )
				OuSuisJe = "Autour";
		}
		
	
		
		if (OuSuisJe == "Droite")
						{
							Quaternion rotationAirDroite = transform.rotation;
							rotationAirDroite.y = 180;
							transform.rotation = rotationAirDroite;
							// Air steering changes moveDirection.x directly and bypasses speed:
							// below 2.5 it adds 1000 per second, otherwise 100, so at dt 0.02 that
							// is +20 or +2 per frame.
							if (moveDirection.x < 2.5f)
								moveDirection.x= moveDirection.x + 1000 * Time.deltaTime;
								else
								moveDirection.x= moveDirection.x + 100 * Time.deltaTime;

						}

						if (OuSuisJe == "Gauche")
					 {
							Quaternion rotationAirGauche = transform.rotation;
							rotationAirGauche.y = 0;
							transform.rotation = rotationAirGauche;
							// Mirror of the right case with a -1.5 threshold: above it, 1000 per
							// second is subtracted; at or below it, 100.
							if (moveDirection.x < -1.5f)
								moveDirection.x = moveDirection.x- 100 * Time.deltaTime;
								else
								moveDirection.x = moveDirection.x- 1000 * Time.deltaTime;

				
						}
			}


		//Arrêt joueur si appuye sur Stop
		if ((Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended && OuSuisJe == "Gauche") || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended && OuSuisJe == "Droite") || (OuSuisJe == "Autour")) {
			// Runs on both paths, but unlike the grounded stop it leaves speed and moveDirection
			// untouched, so an airborne character keeps its momentum.
			OuSuisJe = "Autour";
			jeToucheBoutonDroite = false;
			jeToucheBoutonGauche = false;
			
			
		}

		
		// Gravity builds up in moveDirection.y: with gravity 20 and dt 0.02 it drops by 0.4 per
		// frame, and Move then scales the whole velocity by dt.
		moveDirection.y -= gravity * Time.deltaTime;
		controller.Move(moveDirection * Time.deltaTime);
		
	}


	/// <summary>
	/// Overwrites moveDirection with its world-space form scaled by speed, so local (-1,0,0) at
	/// speed 6 gives a velocity of length 6; calling it twice would rotate and scale twice.
	/// </summary>
	public void MoveDirection () 
	{
		
		moveDirection = transform.TransformDirection(moveDirection);
		moveDirection *= speed;
		
	}
	


	/// <summary>
	/// Picks a rate from the band, as a fraction of maxSpeed, that speed is in, then caps the
	/// result at maxSpeed. With maxSpeed 6, AccelerationPlayer 400 and speed 0, 0 is below 0.18, so
	/// it adds 320·dt; at dt 0.02 that gives 6.4, which is capped to 6.
	/// </summary>
	public void GestionAccelerationPerso ()  
	{
		
		if (speed < maxSpeed *0.03f)
				speed = speed + (AccelerationPlayer * 0.8f) * Time.deltaTime;
		else if (speed < maxSpeed *0.06f)
				speed = speed + (AccelerationPlayer * 0.9f) * Time.deltaTime;
		else if (speed < maxSpeed *0.1f)
				speed = speed + (AccelerationPlayer * 0.1f) * Time.deltaTime;
		else if (speed < maxSpeed *0.15f)
				speed = speed + (AccelerationPlayer * 1.2f) * Time.deltaTime;
		else if (speed < maxSpeed *0.2f)
				speed = speed + (AccelerationPlayer * 1.4f) * Time.deltaTime;
		else if (speed < maxSpeed *0.3f)
				speed = speed + (AccelerationPlayer * 1.6f) * Time.deltaTime;
		else if (speed < maxSpeed *0.4f)
				speed = speed + (AccelerationPlayer * 2) * Time.deltaTime;
		else if (speed < maxSpeed *0.5f)
				speed = speed + (AccelerationPlayer * 3) * Time.deltaTime;
		else if (speed < maxSpeed *0.6f)
				speed = speed + (AccelerationPlayer * 3.5f) * Time.deltaTime;
		else if (speed < maxSpeed)
				speed = speed + (AccelerationPlayer * 4) * Time.deltaTime;




		if (speed >= maxSpeed)
			speed = maxSpeed;
	}





	/// <summary>
	/// Bottom triggers move only x, to 5 units right of TriggerHautGauche or left of
	/// TriggerHautDroite; top triggers also copy that trigger's y and set z to 0.
	/// </summary>
	void OnTriggerEnter(Collider other) {



				if (other.name == "TriggerBasDroite") {
						float TpPointX = TriggerHautGauche.position.x + 5;	
						transform.position = new Vector3 (TpPointX, transform.position.y, transform.position.z);
				}

				if (other.name == "TriggerBasGauche") {
						float TpPointX = TriggerHautDroite.position.x - 5;	
						transform.position = new Vector3 (TpPointX, transform.position.y, transform.position.z);
				}

				if (other.name == "TriggerHautDroite")
						transform.position = new Vector3 (TriggerHautGauche.position.x + 5, TriggerHautGauche.position.y, 0);

				if (other.name == "TriggerHautGauche")
						transform.position = new Vector3 (TriggerHautDroite.position.x - 5, TriggerHautDroite.position.y, 0);
	




		}


}
