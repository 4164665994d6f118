/*
 * Moves the player on a flat plane through a CharacterController. Each Update reads touches, which
 * are camera raycasts onto colliders named Droite, Gauche, Autour and Jump, and the arrow and
 * space keys. It builds moveDirection, applies impulse flags, subtracts gravity and calls Move.
 * Flags such as bumper, ZoneAire, TapisRoulant and the Eject ones are set by trigger callbacks and
 * public methods, then consumed by later Updates. Carried eggs are counted in the PlayerPrefs key
 * CompteurOeufEnCours, from 0 to 3, and trigger entries also step a tutorial state kept in
 * Phase_Tuto. InitPlayerPos freezes the player and InitPlayer restores it.
 */
using UnityEngine;
using System;
using System.Collections;

[System.Serializable]
public class scriptPlayer : MonoBehaviour {

    // Movement speed in units/sec.
    public float speed = 6;
    /// <summary>
    /// maxSpeedAuSol caps ground speed in GestionAccelerationPerso. maxSpeedEnVol is the value
    /// LimitMaxDistanceEnVol snaps horizontal speed to once it passes plus or minus 80.
    /// </summary>
    public float maxSpeedAuSol = 6;
    public float maxSpeedEnVol = 6;

    // Speed to jump in units/sec.
    public float jumpSpeed = 8.0f;
    /// <summary>
    /// Copied into jumpSpeed in Start and in every OeufInvisible call, so a change to jumpSpeed
    /// lasts only until the eggs are dropped.
    /// </summary>
    public float InitJumpSpeed;

    /// <summary>
    /// Base rate for GestionAccelerationPerso, which multiplies it by a factor from 0.8 to 4 that
    /// depends on the current speed.
    /// </summary>
    public float AccelerationPlayer = 400;




    /// <summary>
    /// Subtracted from moveDirection.y as gravity * deltaTime on every frame: with 20 at 60 fps
    /// that is about 0.33 per frame.
    /// </summary>
    public float gravity = 20;

    /// <summary>
    /// Horizontal input state: "Droite", "Gauche" or "Autour" for idle. It is set by touch raycasts
    /// and by the arrow keys, and it persists between frames until one of them changes it.
    /// </summary>
    public string OuSuisJe;

    public string OuSuisJeJump;

    public Vector2 deltaPos = Vector2.zero;

    public bool jeToucheBoutonDroite = false;

    public bool jeToucheBoutonGauche = false;


    public bool jeToucheBoutonJump = false;

    public string directionAuMomentDuSaut;


    private bool onelevator;
    private bool touchingelevator;

    public AudioClip jumpAudio;

	/// <summary>
	/// Child triggers whose colliders InitPlayerPos and InitPlayer switch off and on together. The
	/// PlayerTriggerSaut component supplies SautEnable and the PlayerTriggerPied component supplies
	/// Touche_Coffre to Update.
	/// </summary>
	public Transform PlayerTriggerElevator;
    public Transform PlayerTriggerSaut;
    public Transform PlayerTriggerPied;
    public Transform PlayerTriggerTete;
    public Transform PlayerTriggerTouch;
    /// <summary>
    /// Pushed to local z -800000 by InitPlayerPos and brought back to 0 by InitPlayer.
    /// </summary>
    public Transform Devant;
    public Transform Derriere;

    public bool EncollisionAvecPlateforme = false;

	private Vector3 moveDirection = Vector3.zero;

    /// <summary>
    /// One-frame flag: OnTriggerEnter sets it on a Bumper and Update clears it after applying the
    /// launch.
    /// </summary>
    public bool bumper;
    /// <summary>
    /// Counts air jumps. It is reset on the ground and when leaving a ZoneAire or Bumper trigger,
    /// and compared against nombreDeSautAutorise plus PlayerPrefs JumpPlayerPlusUn.
    /// </summary>
    public int AddCompteurSaut = 0;
    public int nombreDeSautAutorise = 1;
    /// <summary>
    /// Multiplier on jumpSpeed for a bumper launch: 2 * 8 gives an upward speed of 16.
    /// </summary>
    public float HauteurSautBumper = 2.0f;
    /// <summary>
    /// Set by OnTriggerStay and cleared at the end of every Update, so the lift applies only while
    /// the trigger keeps reporting the stay.
    /// </summary>
    public bool ZoneAire = false;
    /// <summary>
    /// Stays true until the player leaves the conveyor trigger or jumps.
    /// </summary>
    public bool TapisRoulant = false;
    public int BumperpropultionEnX = 1;
    public float vitesseTapisRoulant = 0.5f;


    public Transform objLife;

    /// <summary>
    /// A pending jump request from a Jump touch or the Jumping message. It stays true until a jump
    /// block actually consumes it.
    /// </summary>
    public bool Jumpons;

    public bool teteProchePlateforme = false;

    public AudioClip AudioFootstep_01;
    public AudioClip AudioFootstep_02;
    public AudioClip AudioFootstep_03;
    public AudioClip audioBumper;

    public int randomFootstep;

    /// <summary>
    /// Gate that WaitBeforeTwoSOund closes for 0.15 s after each footstep, so a footstep plays at
    /// most once per 0.15 s.
    /// </summary>
    public bool JouerSonPas = true;

    public bool OnATuerUnEnnemi = false;
    public bool EjectionPlayer = false;
    public bool EjectionPlayerBas = false;
    public bool Toucher = false;

    public GameObject ObjTempo;
    public GameObject sceneManager;

    public GameObject Oeuf_01;
    public GameObject Oeuf_02;
    public GameObject Oeuf_03;

    public GameObject Starss;
    public bool WaitCentMilliSecond = true;

    /// <summary>
    /// When true, an ejection skips the egg loss, the spin and the invincibility.
    /// </summary>
    public bool OnNePerdPasLesOeufs = false;

    /// <summary>
    /// Each of these pushes 20 sideways and a third of jumpSpeed upward; WaitEjectionPlayer clears
    /// it in the same frame.
    /// </summary>
    public bool EjectGauche = false;
    public bool EjectDroite = false;

    public bool EjectGauchePorte = false;
    public bool EjectDroitePorte = false;

    public bool Ausol = false;

    public GameObject CompteurOeufStars;

    public GameObject Cercle_Rouge;

    /// <summary>
    /// Start overwrites both inspector values: layerMask becomes layer 14 only and layerMask2 layer
    /// 18. The downward probes use layerMask.
    /// </summary>
    public int layerMask = (1<<14);
    public int layerMask2 = (1 << 14);

    /// <summary>
    /// 1 while moving toward negative x and -1 toward positive x. At exactly 0 both tests pass and
    /// the second one leaves -1.
    /// </summary>
    public int DirectionX = 0;

    public bool EjectionPlayerBasEnnemiTouche = false;

    public Transform DessinPlayer;

    public GameObject Neon;

    /// <summary>
    /// While true, Update does nothing at all. InitPlayerPos sets it and InitPlayer clears it.
    /// </summary>
    public bool partieTermine;

    void  Start (){

        // jumpSpeed starts from InitJumpSpeed, so the inspector value of jumpSpeed is replaced.
        jumpSpeed = InitJumpSpeed;

        // IgnoreLayerCollision applies to every object on these layers across the scene, not only
        // to this player.
        Physics.IgnoreLayerCollision(8, 9, true);

        layerMask = (1 << 14);
        layerMask2 = (1 << 18);
            

	}
    void Update()
    {

        if (!partieTermine)
        {


            // Forcing z to 0 before moving keeps the controller on the play plane.
            Vector3 pos = transform.position;
            pos.z = 0;
            transform.position = pos;



            CharacterController controller = GetComponent(typeof(CharacterController)) as CharacterController;

            // Both tests use inclusive bounds, so zero speed falls through to the second one.
            if (moveDirection.x <= 0)
                DirectionX = 1;
            if (moveDirection.x >= 0)
                DirectionX = -1;


            RaycastHit Touchone;
            // Upward probe with no mask or length. An elevator 7 to 20 units above stops layers 21
            // and 9 from colliding. Decor directly above has its collision with this collider
            // ignored, which the downward probe re-enables when standing within 1 unit of Decor.
            if (Physics.Raycast(transform.position, new Vector3(0, 1, 0), out Touchone))
            {
                float Distance = Touchone.distance;

                if ((Touchone.transform.tag == "elevator") && (Distance <= 20f && Distance >= 7f))
                    Physics.IgnoreLayerCollision(21, 9, true);

                if (Touchone.transform.tag == "Decor")
                    Physics.IgnoreCollision(Touchone.collider, GetComponent<Collider>());

                Debug.DrawLine(transform.position, Touchone.point, Color.red);

            }

            if (controller.isGrounded)
            {

                Ausol = true;

                // Touching ground restores the full set of air jumps.
                AddCompteurSaut = 0;


                RaycastHit hit = new RaycastHit();

                // Each touch is raycast up to 300 units; when several touches hit buttons, the
                // last one wins. Hitting Autour also zeroes speed.
                foreach (Touch touch in Input.touches)
                {
                    Ray ray = Camera.main.ScreenPointToRay(touch.position);



                    if ((Physics.Raycast(ray, out hit, 300) && hit.collider.name == "Droite") || (Physics.Raycast(ray, out hit, 300) && hit.collider.name == "Gauche"))
                    {
                        OuSuisJe = hit.collider.name;
                    }
                    if (Physics.Raycast(ray, out hit, 300) && hit.collider.name == "Autour")
                    {
                        speed = 0;
                        OuSuisJe = "Autour";
                    }


                }
                RaycastHit hit2 = new RaycastHit();




                // Ground probe on layer 14. A Decor_Elevator within 10 units becomes the parent so
                // the player rides it, and the airborne branch or a jump clears the parent again.
                // A Plateform_Destructible between 7 and 10 units below has its animation played.
                if (Physics.Raycast(transform.position, new Vector3(0, -1, 0), out hit2, Mathf.Infinity, layerMask))
                {

                    float Distance = hit2.distance;

                    if ((Distance <= 10f) && (hit2.transform.tag == "Decor_Elevator"))
                    {
                        transform.parent = hit2.transform;

                    }
                    else if (Distance <= 10f && Distance >= 7f && hit2.transform.tag == "Plateform_Destructible")
                    {
                        hit2.transform.animation.Play();
                    }




                    Debug.DrawLine(transform.position, hit2.point, Color.yellow);
                }

                if (OuSuisJe == "Droite")
                {

                    Footstep();
                    // Both directions write the raw quaternion y component, 180 here and 0 for
                    // Gauche. Both then use local (-1, 0, 0), so the world direction comes from
                    // this rotation through MoveDirection. The ejection code reads this component
                    // back to tell which way the player faces.
                    Quaternion Temporot = transform.rotation;
                    Temporot.y = 180;
                    transform.rotation = Temporot;
                    GestionAccelerationPerso();
                    jeToucheBoutonDroite = true;
                    moveDirection = new Vector3(-1, 0, 0);
                    MoveDirection();
                }
                else
                    jeToucheBoutonDroite = false;

                if (OuSuisJe == "Gauche")
                {

                    Footstep();
                    Quaternion Temporot = transform.rotation;
                    Temporot.y = 0;
                    transform.rotation = Temporot;
                    GestionAccelerationPerso();
                    jeToucheBoutonGauche = true;
                    moveDirection = new Vector3(-1, 0, 0);
                    MoveDirection();
                }
                else
                    jeToucheBoutonGauche = false;

                // A lifted first touch while walking, or an idle state, stops the player: speed
                // and moveDirection go to zero. Because Autour persists, this runs on every idle
                // grounded frame.
                if ((Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended && OuSuisJe == "Gauche") || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended && OuSuisJe == "Droite") || OuSuisJe == "Autour")
                {
                    speed = 0;
                    OuSuisJe = "Autour";
                    jeToucheBoutonDroite = false;
                    jeToucheBoutonGauche = false;
                    moveDirection = Vector3.zero;
                    MoveDirection();
                }


            }
            else // pendant le Jump l'animation coupe... donc au lieu d'etre sous les tableaux qui descendent, on les croise....
            {

                // Airborne: the player leaves any elevator parent and stops colliding with layer
                // 14 until the ground probe turns it back on.
                if (transform.parent != null)
                    transform.parent = null;
                Physics.IgnoreLayerCollision(14, 9, true);

                Ausol = false;
                LimitMaxDistanceEnVol();

                // A hit on the ceiling replaces upward speed with a small fall, -jumpSpeed / 10,
                // which is -0.8 for a jumpSpeed of 8.
                if ((controller.collisionFlags & CollisionFlags.Above) != 0)
                    moveDirection.y = -jumpSpeed / 10;


                OuSuisJeJump = "Autre";
                RaycastHit hit = new RaycastHit();




                // Same touch handling as on the ground, except Autour does not zero speed here.
                foreach (Touch touch in Input.touches)
                {
                    Ray ray = Camera.main.ScreenPointToRay(touch.position);



                    if ((Physics.Raycast(ray, out hit, 300) && hit.collider.name == "Droite") || (Physics.Raycast(ray, out hit, 300) && hit.collider.name == "Gauche"))
                    {
                        OuSuisJe = hit.collider.name;
                    }

                    if (Physics.Raycast(ray, out hit, 300) && hit.collider.name == "Autour")
                    {
                        OuSuisJe = "Autour";
                    }

                }


                // Air control is skipped while Toucher is set. Toward Droite x grows by 100 per
                // second below 2.5 and by 500 per second above it, about 1.7 and 8.3 per frame at
                // 60 fps.
                if ((OuSuisJe == "Droite") && (!Toucher))
                {
                    Quaternion Temporot = transform.rotation;
                    Temporot.y = 180;
                    transform.rotation = Temporot;
                    if (moveDirection.x < 2.5f)
                        moveDirection.x = moveDirection.x + 100 * Time.deltaTime;
                    else
                        moveDirection.x = moveDirection.x + 500 * Time.deltaTime;

                }

                if ((OuSuisJe == "Gauche") && (!Toucher))
                {
                    Quaternion Temporot = transform.rotation;
                    Temporot.y = 0;
                    transform.rotation = Temporot;
                    // Mirror of Droite but with a threshold of -1.5.
                    if (moveDirection.x < -1.5f)
                        moveDirection.x = moveDirection.x - 500 * Time.deltaTime;
                    else
                        moveDirection.x = moveDirection.x - 100 * Time.deltaTime;
                }
            }


            // Shared release check. Unlike the grounded one, it leaves speed and moveDirection as
            // they are.
            if ((Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended && OuSuisJe == "Gauche") || (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended && OuSuisJe == "Droite") || OuSuisJe == "Autour")
            {
                OuSuisJe = "Autour";
                jeToucheBoutonDroite = false;
                jeToucheBoutonGauche = false;

            }

            touchingelevator = false;
            {
                RaycastHit hit = new RaycastHit();

                foreach (Touch touch in Input.touches)
                {
                    Ray ray = Camera.main.ScreenPointToRay(touch.position);

                    // A jump is requested only on the frame a touch begins on the Jump collider,
                    // and only while air jumps remain.
                    if ((Physics.Raycast(ray, out hit, 300) && hit.collider.name == "Jump") && (touch.phase == TouchPhase.Began) && (AddCompteurSaut < (nombreDeSautAutorise + PlayerPrefs.GetInt("JumpPlayerPlusUn"))))
                    {

                        Jumpons = true;
                    }






                }
            }

            // Ground jump, also allowed while the feet trigger reports SautEnable. It does not use
            // up an air jump.
            if ((controller.isGrounded || ((PlayerTriggerSaut.GetComponent(typeof(scriptPlayerTriggerSaut)) as scriptPlayerTriggerSaut).SautEnable == true)))
            {
                if (Input.GetKeyDown("space") || (Jumpons == true))
                {

                    TapisRoulant = false;

                    transform.parent = null;
                    Physics.IgnoreLayerCollision(14, 9, true);

                    audio.PlayOneShot(jumpAudio);
                    moveDirection.y = jumpSpeed;

                    Jumpons = false;

                }
            }
            // This block needs both not grounded and SautEnable false, so it never runs in the
            // same case as the ground jump. Example: nombreDeSautAutorise 1 and JumpPlayerPlusUn 0
            // allow one air jump.
            if ((!controller.isGrounded && (AddCompteurSaut < (nombreDeSautAutorise + PlayerPrefs.GetInt("JumpPlayerPlusUn"))) && !((PlayerTriggerSaut.GetComponent(typeof(scriptPlayerTriggerSaut)) as scriptPlayerTriggerSaut).SautEnable == true)))
            {
                if (Input.GetKeyDown("space") || (Jumpons == true))
                {

                    TapisRoulant = false;

                    transform.parent = null;
                    AddCompteurSaut += 1;
                    audio.PlayOneShot(jumpAudio);
                    moveDirection.y = jumpSpeed;
                    Jumpons = false;

                }
            }




            // The keys are read after this frame's movement has already been built, so they take
            // effect on the next Update. Holding both keys gives Gauche because it is checked
            // last.
            if (Input.GetKey("right"))
            {
                OuSuisJe = "Droite";
            }

            if (Input.GetKeyUp("right"))
            {
                OuSuisJe = "Autour";
            }

            if (Input.GetKey("left"))
            {
                OuSuisJe = "Gauche";
            }

            if (Input.GetKeyUp("left"))
            {
                OuSuisJe = "Autour";
            }

            if (bumper == true)
            {
                audio.PlayOneShot(audioBumper);
                // BumperpropultionEnX comes from the bumper's scriptBumper. Upward speed is
                // HauteurSautBumper * jumpSpeed.
                moveDirection.x = BumperpropultionEnX;
                moveDirection.y = HauteurSautBumper * jumpSpeed;
                bumper = false;

            }
            if (ZoneAire == true)
            {
                // Reset on every frame inside the zone, so with jumpSpeed 8 the net upward speed
                // is 4 minus one frame of gravity.
                moveDirection.y = jumpSpeed * 0.5f;

            }

            if (TapisRoulant == true)
            {
                // Added on every frame. When idle on the ground moveDirection is zeroed first, so
                // the player drifts at vitesseTapisRoulant; in the air the additions build up
                // frame after frame.
                moveDirection = moveDirection + new Vector3(vitesseTapisRoulant, 0, 0);
            }

            if (OnATuerUnEnnemi == true)
            {
                // Stomp bounce at 0.8 * jumpSpeed, for example 6.4 with a jumpSpeed of 8.
                moveDirection.y = jumpSpeed * 0.8f;

                OnATuerUnEnnemi = false;

            }

            if (EjectionPlayerBas == true)
            {
                // Unless protected, the drawing spins, invincibility starts and all carried eggs
                // are dropped. The downward nudge applies either way.
                if (OnNePerdPasLesOeufs == false)
                {
                    (DessinPlayer.GetComponent(typeof(scriptDessinPerso)) as scriptDessinPerso).LePersoFaitRotation = true;

                    StartCoroutine(Invincible());
                  
                    OeufInvisible(); }

                moveDirection.y = -jumpSpeed / 10;

                EjectionPlayerBas = false;

            }

            if (EjectionPlayerBasEnnemiTouche == true)
            {
                if (OnNePerdPasLesOeufs == false)
                {

                    // The stars for a full load of three eggs must be spawned before OeufInvisible
                    // resets the carried count to 0.
                    if (PlayerPrefs.GetInt("CompteurOeufEnCours") == 3)
                        InstantiateOufQdOnEnPorteTrois();


                    (DessinPlayer.GetComponent(typeof(scriptDessinPerso)) as scriptDessinPerso).LePersoFaitRotation = true;

                    StartCoroutine(Invincible());
                        OeufInvisible();
                }
                moveDirection.y = (-jumpSpeed / 3);

                EjectionPlayerBasEnnemiTouche = false;

            }

            if (EjectionPlayer == true)
            {

                // Toucher blocks air control until WaitEjectionPlayer clears it 0.4 s later.
                Toucher = true;

                if (OnNePerdPasLesOeufs == false)
                {
                    if (PlayerPrefs.GetInt("CompteurOeufEnCours") == 3)
                        InstantiateOufQdOnEnPorteTrois();


                    (DessinPlayer.GetComponent(typeof(scriptDessinPerso)) as scriptDessinPerso).LePersoFaitRotation = true;
					
					
                    StartCoroutine(Invincible());

                        OeufInvisible();
                }
                moveDirection.y = jumpSpeed;

                // Knockback of 60 along the facing read from the raw rotation component: 0
                // (Gauche) gives +60, anything else gives -60.
                if (transform.rotation.y == 0)
                    moveDirection.x = (60);
                else
                    moveDirection.x = (-60);

                // StartCoroutine runs WaitEjectionPlayer up to its first yield at once. All five
                // eject flags are therefore cleared before the later eject checks in this same
                // Update.
                StartCoroutine(WaitEjectionPlayer());




            }

            if (EjectGauche == true)
            {

                Toucher = true;

                moveDirection.y = (jumpSpeed / 3);
                moveDirection.x = (-20);
                StartCoroutine(WaitEjectionPlayer());
            }

            if (EjectDroite == true)
            {

                Toucher = true;

                moveDirection.y = (jumpSpeed / 3);
                moveDirection.x = (20);
                StartCoroutine(WaitEjectionPlayer());
            }


            // The door variants push three times as far sideways as EjectGauche and EjectDroite,
            // 60 against 20.
            if (EjectGauchePorte == true)
            {

                Toucher = true;

                moveDirection.y = (jumpSpeed / 3);
                moveDirection.x = (-60);
                StartCoroutine(WaitEjectionPlayer());
            }

            if (EjectDroitePorte == true)
            {

                Toucher = true;

                moveDirection.y = (jumpSpeed / 3);
                moveDirection.x = (60);
                StartCoroutine(WaitEjectionPlayer());
            }
			
			




            /// si le player est sous le raycast du Layer Caisse, alors il se fait prpulser, Sauf s'il remonte automatiquement
            

            if (moveDirection.y < 0)
            {
                // Only while falling: landing on a chest bounces at full jumpSpeed, destroys the
                // chest and clears the flag so it fires once.
                if((PlayerTriggerPied.GetComponent(typeof(scriptPiedPlayer)) as scriptPiedPlayer).Touche_Coffre)
                {
                moveDirection.y = jumpSpeed;
                (PlayerTriggerPied.GetComponent(typeof(scriptPiedPlayer)) as scriptPiedPlayer).DetruirCoffre();
                (PlayerTriggerPied.GetComponent(typeof(scriptPiedPlayer)) as scriptPiedPlayer).Touche_Coffre = false;
                }
            }


            RaycastHit hit3 = new RaycastHit();

            // Layer 14 collides with layer 9 only while Decor, Decor_Elevator or
            // Plateform_Destructible lies 7 to 20 units below. For example, 12 units above Decor
            // turns collisions on, while 3 units or 25 units turns them off.
            if (Physics.Raycast(transform.position, new Vector3(0, -1, 0), out hit3, Mathf.Infinity, layerMask))
            {

                float Distance = hit3.distance;

                if (
                    ((Distance <= 20f && Distance >= 7f) && (hit3.transform.tag == "Decor"))
                    ||
                        ((Distance <= 20f && Distance >= 7f) && (hit3.transform.tag == "Decor_Elevator"))
                    ||
                        ((Distance <= 20f && Distance >= 7f) && (hit3.transform.tag == "Plateform_Destructible"))
                    
                    )
                {
                    Physics.IgnoreLayerCollision(14, 9, false);

                }
                else
                    Physics.IgnoreLayerCollision(14, 9, true);


                // Undoes the per-collider ignore that the upward probe set on this Decor once the
                // player is within 1 unit of it.
                if ((Distance <= 1f) && (hit3.transform.tag == "Decor"))
                    Physics.IgnoreCollision(hit3.collider, GetComponent<Collider>(), false);

                Debug.DrawLine(transform.position, hit3.point, Color.green);

            }


            //Final
            moveDirection.y -= gravity * Time.deltaTime;
            // Move takes a displacement, so velocity is scaled by the frame time: 6 units/s at
            // 0.02 s moves 0.12.
            controller.Move(moveDirection * Time.deltaTime);

            postMoveCheck();


            // Cleared after use so the lift lasts only as long as OnTriggerStay keeps setting it.
            ZoneAire = false;

        }
    }






    /// <summary>
    /// Flashes the drawing and turns off the three layer pairs for 1.5 s. These switches affect the
    /// whole scene, not just this object.
    /// </summary>
    IEnumerator Invincible()
    {

        DessinPlayer.SendMessage("Clignotement");

        Physics.IgnoreLayerCollision(9,28, true);
        Physics.IgnoreLayerCollision(9, 18, true);

        Physics.IgnoreLayerCollision(2, 18, true);

        yield return new WaitForSeconds(1.5f);

        Physics.IgnoreLayerCollision(9,28, false);
        Physics.IgnoreLayerCollision(9, 18, false);

        Physics.IgnoreLayerCollision(2, 18, false);
        
    }
    
    /// <summary>
    /// Looks up CameraMainCamera on every call and asks its scenemanager to spawn stars. Callers
    /// use it only when three eggs are carried.
    /// </summary>
    void InstantiateOufQdOnEnPorteTrois()
    {
        sceneManager = GameObject.Find("CameraMainCamera");
        (sceneManager.GetComponent(typeof(scenemanager)) as scenemanager).InstantiateStarsQdOnSeFaitToucher();
    }







    /// <summary>
    /// Clears every eject flag at once so each one acts for a single frame; only Toucher waits 0.4
    /// s.
    /// </summary>
    IEnumerator WaitEjectionPlayer()
    {
        EjectionPlayer = false;
        EjectDroite = false;
        EjectGauche = false;
        EjectDroitePorte = false;
        EjectGauchePorte = false;

        yield return new WaitForSeconds(0.4f);


        Toucher = false;


    }



    /// <summary>
    /// Raises the carried count by one and shows the matching egg: from 0 it shows Oeuf_01 and
    /// stores 1. At 3 or more nothing changes.
    /// </summary>
    void OeufVisible()
    {
        if (PlayerPrefs.GetInt("CompteurOeufEnCours") <= 2)
        {
            if (PlayerPrefs.GetInt("CompteurOeufEnCours") == 0)
            {
                Oeuf_01.renderer.enabled = true;

                PlayerPrefs.SetInt("CompteurOeufEnCours", 1);
            }
            else if (PlayerPrefs.GetInt("CompteurOeufEnCours") == 1)
            {
                Oeuf_02.renderer.enabled = true;

                PlayerPrefs.SetInt("CompteurOeufEnCours", 2);
            }
            else if (PlayerPrefs.GetInt("CompteurOeufEnCours") == 2)
            {

                Oeuf_03.renderer.enabled = true;
                PlayerPrefs.SetInt("CompteurOeufEnCours", 3);

            }
        }
    }

    /// <summary>
    /// Drops every carried egg and restores jumpSpeed. It spawns the BreakingEgg prefab that
    /// matches the count and subtracts the carried eggs from CompteurOeufRecolte: a total of 5 with
    /// 2 carried becomes 3. It then notifies CompteurOeuf_Stars when found and resets the count to
    /// 0. With 0 carried no prefab spawns and the total is unchanged.
    /// </summary>
    public void OeufInvisible()
    {
        jumpSpeed = InitJumpSpeed;

        Oeuf_01.renderer.enabled = false;
        Oeuf_02.renderer.enabled = false;
        Oeuf_03.renderer.enabled = false;

        if (PlayerPrefs.GetInt("CompteurOeufEnCours") == 1)
        {
            Instantiate(Resources.Load("BreakingEgg_01", typeof(GameObject)), transform.position, Quaternion.identity);
        }
        if (PlayerPrefs.GetInt("CompteurOeufEnCours") == 2)
        {
            Instantiate(Resources.Load("BreakingEgg_02", typeof(GameObject)), transform.position, Quaternion.identity);
        }
        if (PlayerPrefs.GetInt("CompteurOeufEnCours") == 3)
        {
            Instantiate(Resources.Load("BreakingEgg_03", typeof(GameObject)), transform.position, Quaternion.identity);
        }



        PlayerPrefs.SetInt("CompteurOeufEnCoursSpeEgg", PlayerPrefs.GetInt("CompteurOeufEnCours"));

        PlayerPrefs.SetInt("CompteurOeufRecolte", PlayerPrefs.GetInt("CompteurOeufRecolte") - PlayerPrefs.GetInt("CompteurOeufEnCoursSpeEgg"));

        CompteurOeufStars = GameObject.Find("CompteurOeuf_Stars");

        if (CompteurOeufStars)
            CompteurOeufStars.SendMessage("ReactuNombreOeuf");
        PlayerPrefs.SetInt("CompteurOeufEnCours", 0);
    }





    void Jumping()
    {
        // Lets another object request a jump by message; Update consumes the request.
        Jumpons = true;
    }

    void postMoveCheck()
    {
        // touchingelevator is reset every frame, so this unparents whenever onelevator is set.
        if (!touchingelevator && onelevator)
        {
            transform.parent = null;
            onelevator = false;
        }
    }


    /// <summary>
    /// Snaps rather than clamps: an x speed of 85 becomes maxSpeedEnVol, 6 by default, not 80.
    /// </summary>
    void LimitMaxDistanceEnVol()
    {
        if (moveDirection.x > 80)
            moveDirection.x = maxSpeedEnVol;
        if (moveDirection.x < - 80)
            moveDirection.x = -maxSpeedEnVol;
    }

    /// <summary>
    /// Turns the local direction into world space with the current rotation, then scales it by
    /// speed. For example, (-1,0,0) with speed 6 becomes a world vector of length 6.
    /// </summary>
    void MoveDirection()
    {
        moveDirection = transform.TransformDirection(moveDirection);
        moveDirection *= speed;
    }

    /// <summary>
    /// Stepwise acceleration with a larger factor at higher speeds, then a clamp. With
    /// maxSpeedAuSol 6, AccelerationPlayer 400 and 60 fps, speed 0 gains 400*0.8*0.016 = 5.12. The
    /// next frame adds 25.6 and is clamped to 6, so full speed takes about two frames.
    /// </summary>
    void GestionAccelerationPerso()
    {

        if (speed < maxSpeedAuSol * 0.03f)
            speed += AccelerationPlayer * 0.8f * Time.deltaTime;
        else
            if (speed < maxSpeedAuSol * 0.06f)
            speed += AccelerationPlayer * 0.9f * Time.deltaTime;
        else
                if (speed < maxSpeedAuSol * 0.1f)
            speed += AccelerationPlayer * 1f * Time.deltaTime;
        else
                    if (speed < maxSpeedAuSol * 0.2f)
            speed += AccelerationPlayer * 1.4f * Time.deltaTime;
        else
                        if (speed < maxSpeedAuSol * 0.3f)
            speed += AccelerationPlayer * 1.6f * Time.deltaTime;
        else
                            if (speed < maxSpeedAuSol * 0.4f)
            speed += AccelerationPlayer * 2f * Time.deltaTime;
        else
                                if (speed < maxSpeedAuSol * 0.5f)
            speed += AccelerationPlayer * 3f * Time.deltaTime;
        else
                                    if (speed < maxSpeedAuSol * 0.6f)
            speed += AccelerationPlayer * 3.5f * Time.deltaTime;
        else
                                        if (speed < maxSpeedAuSol)
            speed += AccelerationPlayer * 4f * Time.deltaTime;


        if (speed >= maxSpeedAuSol)
            speed = maxSpeedAuSol;
    }


    /// <summary>
    /// Stops Update, moves the Devant and Derriere children far along z and turns off the body and
    /// trigger colliders.
    /// </summary>
    public void InitPlayerPos()
    {
        partieTermine = true;


        Vector3 Postemp = Devant.transform.localPosition;
        Postemp.z = -800000;
        Devant.transform.localPosition = Postemp;

        Postemp = Derriere.transform.localPosition;
        Postemp.z = -800000;
        Derriere.transform.localPosition = Postemp;


        GetComponent<Collider>().enabled = false;
        PlayerTriggerElevator.collider.enabled = false;
        PlayerTriggerSaut.collider.enabled = false;
        PlayerTriggerPied.collider.enabled = false;
        PlayerTriggerTete.collider.enabled = false;
        PlayerTriggerTouch.collider.enabled = false;
    }




    /// <summary>
    /// Reverses InitPlayerPos. It faces the player with rotation y 180, restores the colliders,
    /// clears the chest flag and the movement state, and drops any carried eggs. Update is
    /// re-enabled only after all of that.
    /// </summary>
    public void InitPlayer()
    {

        Quaternion Temporot = this.transform.rotation;
        Temporot.y = 180;
        this.transform.rotation = Temporot;


        Vector3 Postemp = Devant.transform.localPosition;
        Postemp.z = 0;
        Devant.transform.localPosition = Postemp;

        Postemp = Derriere.transform.localPosition;
        Postemp.z = 0;
        Derriere.transform.localPosition = Postemp;

        GetComponent<Collider>().enabled = true;
        PlayerTriggerElevator.collider.enabled = true;
        PlayerTriggerSaut.collider.enabled = true;
        PlayerTriggerPied.collider.enabled = true;
        PlayerTriggerTete.collider.enabled = true;
        PlayerTriggerTouch.collider.enabled = true;

        (PlayerTriggerPied.GetComponent(typeof(scriptPiedPlayer)) as scriptPiedPlayer).Touche_Coffre = false;

        speed = 0;
        OuSuisJe = "Autour";
        jeToucheBoutonDroite = false;
        jeToucheBoutonGauche = false;
        ZoneAire = false;
        TapisRoulant = false;
        bumper = false;
        moveDirection = Vector3.zero;

        OeufInvisible();
        partieTermine = false;

    }

    /// <summary>
    /// Each tutorial step runs only when Phase_Tuto holds the value it expects, then advances it,
    /// so every step fires once and in order. Prompts are hidden by moving them to y 1000 and shown
    /// by setting a fixed local y.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.name == "Trigger_Tuto_Part_02")
        {

            if (PlayerPrefs.GetFloat("Phase_Tuto") == 0)
            {
                // A slash in GameObject.Find selects a child by its path under GameObject.
                Cercle_Rouge = GameObject.Find("GameObject/CercleRouge");
                Cercle_Rouge.renderer.enabled = false;


                GameObject Tuto_01 = GameObject.Find("Tuto_01_Move");

                Vector3 f = Tuto_01.transform.position;
                f.y = 1000;
                Tuto_01.transform.position = f;

                PlayerPrefs.SetFloat("Phase_Tuto", 1);

                GameObject Tuto_02 = GameObject.Find("Tuto_02_Catch_Egg");

                Vector3 TempoPos = Tuto_02.transform.localPosition;
                TempoPos.y = 34.98436f;
                Tuto_02.transform.localPosition = TempoPos;

                Neon = GameObject.Find("Neon");
                Neon.renderer.enabled = true;


                Cercle_Rouge = GameObject.Find("GameObject/CercleRouge_2");
                Cercle_Rouge.renderer.enabled = true;
            }
        }

        if (other.name == "Trigger_Tuto_Part_03")
        {
            
            if (PlayerPrefs.GetFloat("Phase_Tuto") == 1)
            {

                Starss = GameObject.Find("Starss(Clone)");


                // Starss(Clone) and CubeEtoile are both moved to local x -148.
                Vector3 f = Starss.transform.localPosition;
                f.x = -148;
                Starss.transform.localPosition = f;


                GameObject CubeEtoile = GameObject.Find("CubeEtoile");


                Vector3 f2 = CubeEtoile.transform.localPosition;
                f2.x = -148;
                CubeEtoile.transform.localPosition = f2;


                   n CubeEtoileComponent = (n)CubeEtoile.GetComponent(typeof(n));

                         CubeEtoileComponent.JustOneSound();



                
                GameObject Tuto_02 = GameObject.Find("Tuto_02_Catch_Egg");

                Vector3 f3 = Tuto_02.transform.position;
                f3.y = 1000;
                Tuto_02.transform.position = f3;

                GameObject Tuto_03 = GameObject.Find("Tuto_03_bring_the_egg");


                // Purchase status and VersionIpad pick the final prompt and its height. Only a
                // non-purchased, non-iPad game uses the _Pub variant.
                if (PlayerPrefs.GetString("MerciPourAvoirAcheteLeJeu") == "Achete")
                {

                     sceneManager = GameObject.Find("CameraMainCamera");
                    if ((sceneManager.GetComponent(typeof(scenemanager)) as scenemanager).VersionIpad == true)
                    {
                        Tuto_03 = GameObject.Find("Tuto_03_bring_the_egg");


                        Vector3 TempoPos4 = Tuto_03.transform.localPosition;
                        TempoPos4.y = -6.702244f;
                        Tuto_03.transform.localPosition = TempoPos4;


                    }
                    else
                    {
                        Vector3 TempoPos4 = Tuto_03.transform.localPosition;
                        TempoPos4.y = 9.656651f;
                        Tuto_03.transform.localPosition = TempoPos4;

                    }
                }
                else
                {
                    
                    
                    sceneManager = GameObject.Find("CameraMainCamera");
                    if ((sceneManager.GetComponent(typeof(scenemanager)) as scenemanager).VersionIpad == true)
                    {
                        Tuto_03 = GameObject.Find("Tuto_03_bring_the_egg");

                        Vector3 TempoPos4 = Tuto_03.transform.localPosition;
                        TempoPos4.y = -6.702244f;
                        Tuto_03.transform.localPosition = TempoPos4;


                    }
                    else
                    {
                      
                        Tuto_03 = GameObject.Find("Tuto_03_bring_the_egg_Pub");


                        Vector3 TempoPos4 = Tuto_03.transform.localPosition;
                        TempoPos4.y = 9.656651f;
                        Tuto_03.transform.localPosition = TempoPos4;

                    }
                }
                Cercle_Rouge = GameObject.Find("GameObject/CercleRouge_2");
                Cercle_Rouge.renderer.enabled = false;

                Cercle_Rouge = GameObject.Find("GameObject/CercleRouge");
                Cercle_Rouge.renderer.enabled = true;

                PlayerPrefs.SetFloat("Phase_Tuto", 2); 
            }

           
        }

        if (other.name == "Trigger_Tuto_Part_04")
        {
            if (PlayerPrefs.GetFloat("Phase_Tuto") == 2)
            {

                PlayerPrefs.SetFloat("Phase_Tuto", 3); 
            }


        }

        if (other.name == "Trigger_Tuto_Part_05")
        {
            if (PlayerPrefs.GetFloat("Phase_Tuto") == 3)
            {
                GameObject Tuto_03;

                if (PlayerPrefs.GetString("MerciPourAvoirAcheteLeJeu") == "Achete")
                {
                    // Uses sceneManager as assigned by an earlier Find in this class; this branch
                    // does not look it up.
                    if ((sceneManager.GetComponent(typeof(scenemanager)) as scenemanager).VersionIpad == true)
                    {

                        Tuto_03 = GameObject.Find("Tuto_03_bring_the_egg");


                        Vector3 TempoPos4 = Tuto_03.transform.localPosition;
                        TempoPos4.y = -6.702244f;
                        Tuto_03.transform.localPosition = TempoPos4;
                    }
                    else
                    {

                        Tuto_03 = GameObject.Find("Tuto_03_bring_the_egg");

                    }
                }
                else
                {
                    if ((sceneManager.GetComponent(typeof(scenemanager)) as scenemanager).VersionIpad == true)
                    {
                        Tuto_03 = GameObject.Find("Tuto_03_bring_the_egg");


                        Vector3 TempoPos4 = Tuto_03.transform.localPosition;
                        TempoPos4.y = -6.702244f;
                        Tuto_03.transform.localPosition = TempoPos4;
                    }
                    else
                    {

                        Tuto_03 = GameObject.Find("Tuto_03_bring_the_egg_Pub");

                    }

                }

                // Whichever Tuto_03 variant was chosen above is hidden here.
                Vector3 MakesureToDestroy = Tuto_03.transform.position;
                MakesureToDestroy.y = 1000;
                Tuto_03.transform.position = MakesureToDestroy;




                GameObject Tuto_04 = GameObject.Find("Tuto_04_Jump_double_tap");


                Tuto_04 = GameObject.Find("Tuto_04_Jump_double_tap");
                MakesureToDestroy = Tuto_04.transform.position;
                MakesureToDestroy.y = 1000;
                Tuto_04.transform.position = MakesureToDestroy;


                Cercle_Rouge = GameObject.Find("GameObject/CercleRouge");

                Vector3 CercleRougeDest = Cercle_Rouge.transform.localPosition;
                CercleRougeDest.x = 106;
                Cercle_Rouge.transform.localPosition = CercleRougeDest;



                GameObject Tuto_05 = GameObject.Find("Tuto_05_catch_eggs_needed");

                Vector3 TempoPos = Tuto_05.transform.localPosition;
                TempoPos.y = 33.39969f;
                Tuto_05.transform.localPosition = TempoPos;



                PlayerPrefs.SetFloat("Phase_Tuto", 4);

                
            }


        }


        if (other.name == "Trigger_Tuto_Part_06Ter")
        {
            if (PlayerPrefs.GetFloat("Phase_Tuto") == 4)


            {
                // Cercle_Rouge still refers to the CercleRouge that was last found, at the
                // previous step.
                Vector3 CercleRougeDest = Cercle_Rouge.transform.localPosition;
                CercleRougeDest.x = 48;
                Cercle_Rouge.transform.localPosition = CercleRougeDest;



                PlayerPrefs.SetFloat("Phase_Tuto", 5);
            }
        }

        if (other.name == "Trigger_Tuto_Part_07Ter")
        {
            if (PlayerPrefs.GetFloat("Phase_Tuto") == 5)


            {
                Cercle_Rouge.renderer.enabled = false;


                Cercle_Rouge = GameObject.Find("GameObject/CercleRouge_2");
                Cercle_Rouge.renderer.enabled = true;

            }
        }

        // A second tutorial sequence reuses the same Phase_Tuto values 0 to 3, each step gated the
        // same way.
        if (other.name == "Trigger_Tuto_Part_06")
        {
            if (PlayerPrefs.GetFloat("Phase_Tuto") == 0)
            {


                GameObject Tuto_06 = GameObject.Find("Tuto_06");
                GameObject Tuto_06_Bis = GameObject.Find("Tuto_06_Bis");

                Vector3 TempoPos = Tuto_06.transform.localPosition;
                TempoPos.y = 1000;
                Tuto_06.transform.localPosition = TempoPos;


                TempoPos = Tuto_06_Bis.transform.localPosition;
                TempoPos.y = 23;
                Tuto_06_Bis.transform.localPosition = TempoPos;

            }
        }

        if (other.name == "Trigger_Tuto_Part_07")
        {
            if (PlayerPrefs.GetFloat("Phase_Tuto") == 0)
            {
                GameObject Tuto_06_Bis = GameObject.Find("Tuto_06_Bis");

                Vector3 TempoPos = Tuto_06_Bis.transform.localPosition;
                TempoPos.y = 1000;
                Tuto_06_Bis.transform.localPosition = TempoPos;


                GameObject Tuto_07 = GameObject.Find("Tuto_07");


                TempoPos = Tuto_07.transform.localPosition;
                TempoPos.y = 31;
                Tuto_07.transform.localPosition = TempoPos;


                PlayerPrefs.SetFloat("Phase_Tuto", 1);

            }
        }

        if (other.name == "Trigger_Tuto_Part_08_")
        {
            if (PlayerPrefs.GetFloat("Phase_Tuto") == 1)
            {
                GameObject Tuto_07 = GameObject.Find("Tuto_07");

                Vector3 MakesureToDestroy = Tuto_07.transform.position;
                MakesureToDestroy.y = 1000;
                Tuto_07.transform.position = MakesureToDestroy;


                PlayerPrefs.SetFloat("Phase_Tuto", 2);

            }
        }

        if (other.name == "Trigger_Tuto_Part_09")
        {
            if (PlayerPrefs.GetFloat("Phase_Tuto") == 2)
            {
                GameObject Tuto_08 = GameObject.Find("Tuto_08");

                Vector3 TempoPos = Tuto_08.transform.localPosition;
                TempoPos.y = 31.55302f;
                Tuto_08.transform.localPosition = TempoPos;


                PlayerPrefs.SetFloat("Phase_Tuto", 3);

            }
        }

        if (other.name == "Trigger_Tuto_Part_10")
        {
            if (PlayerPrefs.GetFloat("Phase_Tuto") == 3)
            {
                GameObject Tuto_08 = GameObject.Find("Tuto_08");

                Vector3 MakesureToDestroy = Tuto_08.transform.position;
                MakesureToDestroy.y = 1000;
                Tuto_08.transform.position = MakesureToDestroy;
            }
        }


        // Wrap-around: touching one side places the player 17 units inside from its twin on the
        // other side, beside it rather than on it.
        if (other.name == "TriggerBasDroite")
        {
            GameObject TriggerBasGauche = GameObject.Find("TriggerBasGauche");
            transform.position = new Vector3(TriggerBasGauche.transform.position.x + 17, TriggerBasGauche.transform.position.y, 0);

        }

        // A separate pair of position markers that uses a 10 unit offset.
        if (other.name == "TriggerBasGauchePosition")
        {
            GameObject TriggerBasDroite = GameObject.Find("TriggerBasDroitePosition");
            transform.position = new Vector3(TriggerBasDroite.transform.position.x - 10, TriggerBasDroite.transform.position.y, 0);

        }
        if (other.name == "TriggerBasGauche")
        {
            GameObject TriggerBasDroite = GameObject.Find("TriggerBasDroite");
            transform.position = new Vector3(TriggerBasDroite.transform.position.x - 17, TriggerBasDroite.transform.position.y, 0);

        }


        if (other.name == "TriggerHautDroite")
        {
            GameObject TriggerHautGauche = GameObject.Find("TriggerHautGauche");
            transform.position = new Vector3(TriggerHautGauche.transform.position.x + 17, TriggerHautGauche.transform.position.y, 0);

        }
        if (other.name == "TriggerHautGauche")
        {
            GameObject TriggerHautDroite = GameObject.Find("TriggerHautDroite");
            transform.position = new Vector3(TriggerHautDroite.transform.position.x - 17, TriggerHautDroite.transform.position.y, 0);

        }

        // Vertical links: each trigger sends the player 18 units below its paired trigger and
        // stops all motion.
        if (other.name == "TriggerBas01")
        {
            GameObject TriggerHaut01 = GameObject.Find("TriggerHaut01");
            transform.position = new Vector3(TriggerHaut01.transform.position.x, TriggerHaut01.transform.position.y - 18, 0);
            moveDirection.x = 0;
            moveDirection.y = 0;
        }
        if (other.name == "TriggerBas02")
        {
            GameObject TriggerHaut02 = GameObject.Find("TriggerHaut02");
            transform.position = new Vector3(TriggerHaut02.transform.position.x, TriggerHaut02.transform.position.y - 18, 0);
            moveDirection.x = 0;
            moveDirection.y = 0;
        }
        if (other.name == "TriggerBas03")
        {
            GameObject TriggerHaut03 = GameObject.Find("TriggerHaut03");
            transform.position = new Vector3(TriggerHaut03.transform.position.x, TriggerHaut03.transform.position.y - 18, 0);
            moveDirection.x = 0;
            moveDirection.y = 0;
        }
        if (other.name == "TriggerHaut01")
        {
            GameObject TriggerBas01 = GameObject.Find("TriggerBas01");
            transform.position = new Vector3(TriggerBas01.transform.position.x, TriggerBas01.transform.position.y - 18);
            moveDirection.x = 0;
            moveDirection.y = 0;
        }
        if (other.name == "TriggerHaut02")
        {
            GameObject TriggerBas02 = GameObject.Find("TriggerBas02");
            transform.position = new Vector3(TriggerBas02.transform.position.x, TriggerBas02.transform.position.y - 18, 0);
            moveDirection.x = 0;
            moveDirection.y = 0;
        }
        if (other.name == "TriggerHaut03")
        {
            GameObject TriggerBas03 = GameObject.Find("TriggerBas03");
            transform.position = new Vector3(TriggerBas03.transform.position.x, TriggerBas03.transform.position.y - 18, 0);
            moveDirection.x = 0;
            moveDirection.y = 0;
        }
        if (other.name == "TriggerBas04")
        {
            GameObject TriggerHaut04 = GameObject.Find("TriggerHaut04");
            transform.position = new Vector3(TriggerHaut04.transform.position.x, TriggerHaut04.transform.position.y - 18, 0);
            moveDirection.x = 0;
            moveDirection.y = 0;
        }
        if (other.name == "TriggerHaut04")
        {
            GameObject TriggerBas04 = GameObject.Find("TriggerBas04");
            transform.position = new Vector3(TriggerBas04.transform.position.x, TriggerBas04.transform.position.y - 18, 0);
            moveDirection.x = 0;
            moveDirection.y = 0;
        }


        // Stores the bumper's sideways push; Update applies the launch once.
        if ((other.tag == "Bumper"))
        {
            BumperpropultionEnX = (other.GetComponent(typeof(scriptBumper)) as scriptBumper).propultionEnX;

            bumper = true;
        }

        // A caught egg is carried and counted, and the scene manager spawns the next one; with three carried it stays.
        if ((other.tag == "Oeufs") && PlayerPrefs.GetInt("CompteurOeufEnCours") <= 2)
        {
            OeufVisible();
            // The running total of eggs collected grows by one for each egg caught, while the
            // carried count is raised by OeufVisible.
            PlayerPrefs.SetInt("CompteurOeufRecolte", PlayerPrefs.GetInt("CompteurOeufRecolte") + 1);
            Destroy(other.gameObject);
            sceneManager = GameObject.Find("CameraMainCamera");
            (sceneManager.GetComponent(typeof(scenemanager)) as scenemanager).InstantiateStars();
        }


    }


    /// <summary>
    /// Repeated for every frame of contact. This is what keeps ZoneAire and TapisRoulant set.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
        if ((other.tag == "ZoneAire"))
        {
            ZoneAire = true;
        }

        if ((other.tag == "TapisRoulant"))
        {
            TapisRoulant = true;
        }

    }


    void OnTriggerExit(Collider other)
    {
        // Leaving a lift zone or a bumper gives back the full set of air jumps.
        if ((other.tag == "ZoneAire"))
        {
            ZoneAire = false;
            AddCompteurSaut = 0;
        }

        if ((other.tag == "TapisRoulant"))
        {
            TapisRoulant = false;

        }

        if ((other.tag == "Bumper"))
        {
            AddCompteurSaut = 0;

        }

    }

    /// <summary>
    /// Called on every moving grounded frame but gated by JouerSonPas. The first Play is
    /// immediately replaced by one of three clips, since Random.Range(0, 3) on ints returns 0, 1 or
    /// 2.
    /// </summary>
    void Footstep()
    {

        if (JouerSonPas)
        {

            audio.clip = AudioFootstep_01;

            audio.Play();

            randomFootstep = UnityEngine.Random.Range(0, 3);


            if (randomFootstep == 0)
            {
                audio.clip = AudioFootstep_01;
                audio.Play();
            }
            if (randomFootstep == 1)
            {
                audio.clip = AudioFootstep_02;
                audio.Play();
            }
            if (randomFootstep == 2)
            {
                audio.clip = AudioFootstep_03;
                audio.Play();
            }



            StartCoroutine(WaitBeforeTwoSOund());

        }
    }

    IEnumerator WaitBeforeTwoSOund()
    {
        JouerSonPas = false;

        yield return new WaitForSeconds(0.15f);
        
        JouerSonPas = true;
        

    }
    public void JumpEnnemiTuer()
    {
        // Update turns this into a bounce on its next frame.
        OnATuerUnEnnemi = true;
    }

    public void EjectionPlayerF()
    {
        // The egg-losing variant: protection is cleared before the ejection is requested.
        OnNePerdPasLesOeufs = false;

        EjectionPlayer = true;
    }

    /// <summary>
    /// The door ejections set only a sideways push, with no egg loss or invincibility.
    /// </summary>
    public void EjectionPlayerFPorteGauche()
    {
        EjectGauchePorte = true;
    }

    public void EjectionPlayerFPorteDroite()
    {
        EjectDroitePorte = true;
    }

    public void EjectionPlayerSansPerdreOeufs()
    {
        // Same knockback as EjectionPlayerF, but Update skips the egg loss.
        OnNePerdPasLesOeufs = true;
        EjectionPlayer = true;
    }

    void EjectionPlayerBasF()
    {
        OnNePerdPasLesOeufs = false;
        EjectionPlayerBas = true;
    }

    /// <summary>
    /// The egg-losing downward ejection; with three eggs carried it also spawns stars.
    /// </summary>
    public void EjectionPlayerBasEnnemiToucheF()
    {
        OnNePerdPasLesOeufs = false;
        EjectionPlayerBasEnnemiTouche = true;
    }

    void GaucheUp()
    {

    }

    void DroiteUp()
    {

    }

    void StopMoving()
    {
    }
}
