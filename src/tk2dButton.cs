/*
 * Drives a touch- or mouse-operated 2D menu button and the game actions it triggers. Start reads
 * and updates progress kept in PlayerPrefs: per-level play counts and unlock keys, both built from
 * the NextLevel string and the ModeDifficulte int. It also picks a camera, caches sprite ids, and
 * adds a collider and an AudioSource when they are missing. coHandleButtonPress then follows one
 * finger or the left mouse button each frame and ray casts against this object's collider to swap
 * between the down and up looks. On a release over the button it runs every action whose inspector
 * flag is set, in a fixed order, then raises ButtonUpEvent and ButtonPressedEvent. Most actions
 * reach other objects by name through SendMessage and clear the shared "Unique" PlayerPrefs int.
 */
using System.Collections;
using UnityEngine;
 
[AddComponentMenu("2D Toolkit/GUI/tk2dButton")]
public class tk2dButton : MonoBehaviour
{
	/// <summary>
	/// Signature shared by all four button events; the button passes itself, so one handler can
	/// serve several buttons.
	/// </summary>
	public delegate void ButtonHandlerDelegate(tk2dButton source);
	
	#region Unity Inspector Variables
	public Camera viewCamera = null;
	
	public AudioClip buttonDownSound = null;
	public AudioClip buttonUpSound = null;
	public AudioClip buttonPressedSound = null;
	
	/// <summary>
	/// When set, a completed press instantiates the Resources prefab named by
	/// Prefab_Level_A_Charger, if that name is not empty, and then destroys the object named by
	/// Groupe_Manu_A_Detruire.
	/// </summary>
	public bool LevelPrefab = false;
	public bool backPrefabUnivers = false;
	/// <summary>
	/// When set, a press instantiates the "Rideau" resource. If RetourVersChoixNiveau is also set
	/// and Prefab_Level_A_Charger is not empty, that path is first stored as PrefabNiveauEnCours.
	/// </summary>
	public bool ReloadLevel = false;
	public Transform LoadingParent;
	public Transform LoadingText;
	
	//Variable pour supprimer le level actif en cours de jeu
	public string Prefab_Level_A_Charger = string.Empty;
	/// <summary>
	/// Looked up with GameObject.Find at press time, not in Start, so it names whatever object
	/// exists when the press completes.
	/// </summary>
	public string Groupe_Manu_A_Detruire = string.Empty;
	public bool RetourVersChoixNiveau = false;
	
	/// <summary>
	/// Requires Player to be set. Jumping is sent when the finger first goes down, not when it is
	/// released.
	/// </summary>
	public bool BoutonJump = false;
	public GameObject Player;
	
	public bool Choix_Niveau_Depuis_MenuScore = false;
	
	/// <summary>
	/// The three next-level flags share the same reset and the same fallback to NextLevel. The
	/// first sends Level_54 to an ending prefab chosen by difficulty. The second and third route
	/// Level_18 by purchase status.
	/// </summary>
	public bool Choix_Next_Niveau_Depuis_MenuScore = false;
	public bool Choix_Next_Niveau_Depuis_MenuScore2 = false;
	public bool Choix_Next_Niveau_Depuis_MenuScore3 = false;
	
	/// <summary>
	/// Makes Start run the play-count and unlock logic. DeblocageDirectNiveauScore is only read
	/// inside that branch.
	/// </summary>
	public bool DebloqueCadenas = false;
	public bool DeblocageDirectNiveauScore = false;
	
	/// <summary>
	/// Read in Start: it lifts the two named HUD buttons to y 1000 and sets Time.timeScale to 0.
	/// MenuResumeButtonResume undoes both.
	/// </summary>
	public bool MenuResume = false;
	public bool ClicObjPause = false;
	public bool MenuResumeButtonResume = false;
	public bool MenuResumeButtonChoiseLevel = false;
	
	public bool MenuTimeOverRetry = false;
	
	public bool GameCenter = false;
	public bool OtherGames = false;
	
	public GameObject objSceneManager;
	
	/// <summary>
	/// Running sum for the GameCenter action. It is set to 0 at each press, so scores from an
	/// earlier press never carry over.
	/// </summary>
	float TotalPoints;
	
	/// <summary>
	/// Both purchase flags act only when the ConnectionInternetEnabled PlayerPrefs int is 1.
	/// </summary>
	public bool InApps = false;
	public bool InAppsRedownLoad = false;
	public GameObject objGUIi;
	
	// Pour les bouttons Replay et Next pour les niveaux 18 et +
	public GameObject musicScene;
	public GameObject MusicHurry;
	public GameObject objEncoreDeuxFois;
	public GameObject objEncoreUneFois;
	public GameObject Next_Gris;
	/// <summary>
	/// When set, a press shows objEncoreDeuxFois if the next level's play count is 1, or
	/// objEncoreUneFois if it is 2.
	/// </summary>
	public bool bool_Next_Gris = false;
	
	/// <summary>
	/// In Start it moves the HurryUp clone to y 1000. It also blocks the play-count branches of
	/// DebloqueCadenas, though DeblocageDirectNiveauScore still unlocks.
	/// </summary>
	public bool MenuYouWin = false;
	public GameObject objEgg;
	public GameObject objClock;
	
	public bool TryAgainMenuScore = false;
	
	/// <summary>
	/// Shows objLoading's renderer as the first step of a completed press, before the scale-back
	/// animation runs.
	/// </summary>
	public bool boutonLoading = false;
	public GameObject objLoading;
	
	/// <summary>
	/// Difficulty selector flags that map to ModeDifficulte 0, 1 and 2. Spicy and UltraSpicy only
	/// switch when their Debloque PlayerPrefs int is 1; otherwise they send RendererVisible 2 to
	/// their banner object.
	/// </summary>
	public bool ModeNormal;
	public bool ModeSpicy;
	public bool ModeUltraSpicy;
	public GameObject objNormal;
	public GameObject objSpicy;
	public GameObject Dessin;
	public GameObject objInfernal;
	public GameObject objSpicyBann;
	public GameObject objInfernalBann;
	/// <summary>
	/// Raised from y 1000 to y 36 and made visible when a restore starts. It is only moved if it
	/// currently sits exactly at y 1000.
	/// </summary>
	public GameObject Ecran_Anti_Deplacement_Pendant_Achat;
	public GameObject Hurry;
	
	public bool AccesNiveauBonus = false;
	
	/// <summary>
	/// When pressed, marks the game as bought and unlocks the 09Bis and 18Bis levels for
	/// difficulties 0 and 1. It also shifts Pub up by 1000 only when VersionIPad is 0, and destroys
	/// the in-game promo clone.
	/// </summary>
	public bool DebloqueBetaTest = false;
	public GameObject PromoInGame;
	public GameObject DetruirLaPubQdOnAacheteLeJeu;
	public GameObject Pub;
	
	public bool Quit_Game_No = false;
	public bool Quit_Game_Yes = false;
	public GameObject objAreYouSure;
	public GameObject objGoupe_Main_Menu;
	public GameObject objGoupe_Niveau;
	public GameObject objGUI;
	
	public int nombreHorsZoneTactile;
	public bool AppuiSurBouton;
	public GameObject Gestion_Pub;
	/// <summary>
	/// The two answers look up differently named objects and send different messages; Yes also
	/// passes this object's name along.
	/// </summary>
	public bool Voir_Une_Pub_No = false;
	public bool Voir_Une_Pub_Yes = false;
	
	/// <summary>
	/// Generic action: on a completed press, targetObject receives messageName before any
	/// flag-driven action runs.
	/// </summary>
	public GameObject targetObject;
	public string messageName = string.Empty;
	
	/// <summary>
	/// Names that UpdateSpriteIds resolves to ids. An empty name leaves its id at -1, which the
	/// press code reads as "keep the current sprite".
	/// </summary>
	public string buttonDownSprite = "button_down";
	public string buttonUpSprite = "button_up";
	public string buttonPressedSprite = "button_up";
	/// <summary>
	/// All three ids start at -1, so sprite swaps do nothing until UpdateSpriteIds has run with a
	/// sprite present.
	/// </summary>
	private int buttonDownSpriteId = -1;
	private int buttonUpSpriteId = -1;
	private int buttonPressedSpriteId = -1;
	
	/// <summary>
	/// Taken from this GameObject in Start. Without it, UpdateSpriteIds is skipped.
	/// </summary>
	tk2dBaseSprite sprite;
	public float targetScale = 1.1f; // will scale to this value then back to what it was on button down
	public float scaleTime = 0.05f; // time to use when scaling up and down
	/// <summary>
	/// Real-time seconds the pressed sprite is kept before the up sprite returns. It is measured
	/// with realtimeSinceStartup, so it also elapses while Time.timeScale is 0.
	/// </summary>
	public float pressedWaitTime = 0.3f;
	#endregion
	
	/// <summary>
	/// True from the start of coHandleButtonPress until it ends. OnEnable clears it, because
	/// disabling the object stops running coroutines before they can reset it.
	/// </summary>
	bool buttonDown = false;
	
	#region Event handlers
	/// <summary>
	/// ButtonPressedEvent fires once per completed press, after ButtonUpEvent. ButtonAutoFireEvent
	/// fires every frame the cursor stays over the button.
	/// </summary>
	public event ButtonHandlerDelegate ButtonPressedEvent;
	public event ButtonHandlerDelegate ButtonAutoFireEvent;

	/// <summary>
	/// Both fire each time the cursor leaves or re-enters the collider during a press.
	/// ButtonUpEvent also fires on a release over the button.
	/// </summary>
	public event ButtonHandlerDelegate ButtonDownEvent;
	public event ButtonHandlerDelegate ButtonUpEvent;
	#endregion
	
	void OnEnable()
	{
		buttonDown = false;	
	}
 
	/// <summary>
	/// Runs once before the first frame. viewCamera, sprite ids and the collider are prepared here
	/// because coHandleButtonPress reads them on every frame of a press.
	/// </summary>
	void Start()
	{
		// Clears the shared "Unique" flag; many press actions below clear it again.
		PlayerPrefs.SetInt("Unique", 0);
		if (MenuYouWin)
		{
			// An instantiated object found by name. If none exists, nothing moves.
			Hurry = GameObject.Find("HurryUp(Clone)");
				
			if( (Hurry)  )
			{
				Hurry.transform.position = new Vector3(transform.position.x, 1000, transform.position.z);
			}
			
		}
		
		objSceneManager = GameObject.Find("SceneManager");
		
		if (MenuResume)
		{
			objEgg = GameObject.Find("01_Button");
			objClock = GameObject.Find("01_ButtonUnivers");
			// Only y changes; x and z are kept. MenuResumeButtonResume later writes fixed y values
			// back.
			objEgg.transform.localPosition = new Vector3(objEgg.transform.localPosition.x, 1000, objEgg.transform.localPosition.z);
			objClock.transform.localPosition = new Vector3(objClock.transform.localPosition.x, 1000, objClock.transform.localPosition.z);
			
			// Freezes scaled time. This button's own scaling and waits use realtimeSinceStartup,
			// so they keep working.
			Time.timeScale = 0;
		}
		
		if (DebloqueCadenas)
		{
			// The key joins the prefix, the NextLevel string and the difficulty. With NextLevel
			// "X" and ModeDifficulte 1 it reads NiveauJoueNombreDeFoisX1. A count of 2 here
			// unlocks the next level.
			if (PlayerPrefs.GetInt("NiveauJoueNombreDeFois" + PlayerPrefs.GetString("NextLevel") + PlayerPrefs.GetInt("ModeDifficulte"))  == 2 && !MenuYouWin)
			{
				// Moves this button to a fixed y. If Next_Gris is set, it goes to y 100 using this
				// button's x and z.
				transform.localPosition = new Vector3(transform.localPosition.x, -0.08633149f, transform.localPosition.z);
				if (Next_Gris != null)
				{
					Next_Gris.transform.localPosition = new Vector3(transform.localPosition.x, 100, transform.localPosition.z);
				}
				
				// After Level_18, the next level and 18Bis unlock only when
				// MerciPourAvoirAcheteLeJeu is "Achete". After any other level, the next level
				// unlocks unconditionally.
				if (PlayerPrefs.GetString("NiveauEnCours") == "Level_18(Clone)")
				{
					if (PlayerPrefs.GetString("MerciPourAvoirAcheteLeJeu") == "Achete")
					{
						// Unlock keys are "Unlock_" + path + difficulty; for example, Level_18Bis
						// in mode 0 gives Unlock_Levels/Prefab/Level_18Bis0, the same form
						// DebloqueBetaTest writes.
						PlayerPrefs.SetString("Unlock_" + PlayerPrefs.GetString("NextLevel") + PlayerPrefs.GetInt("ModeDifficulte"), "NiveauDeverouille");
						PlayerPrefs.SetString("Unlock_Levels/Prefab/Level_18Bis" + PlayerPrefs.GetInt("ModeDifficulte"), "NiveauDeverouille");
					}
				}
				else
				{
					if (PlayerPrefs.GetString("NiveauEnCours") == "Level_03(Clone)" && PlayerPrefs.GetInt("ModeDifficulte") == 0)
					{
						// Called only for Level_03 on difficulty 0, and again each time this
						// branch runs for it.
						GiftizBinding.missionComplete();
					}
					
					PlayerPrefs.SetString("Unlock_" + PlayerPrefs.GetString("NextLevel") + PlayerPrefs.GetInt("ModeDifficulte"), "NiveauDeverouille");
					// Each listed level, a multiple of nine, also unlocks its Bis variant for the
					// current difficulty.
					if (PlayerPrefs.GetString("NiveauEnCours") == "Level_09(Clone)")
					{
						PlayerPrefs.SetString("Unlock_Levels/Prefab/Level_09Bis" + PlayerPrefs.GetInt("ModeDifficulte"), "NiveauDeverouille");
					}
					if (PlayerPrefs.GetString("NiveauEnCours") == "Level_18(Clone)")
					{
						PlayerPrefs.SetString("Unlock_Levels/Prefab/Level_18Bis" + PlayerPrefs.GetInt("ModeDifficulte"), "NiveauDeverouille");
					}
					if (PlayerPrefs.GetString("NiveauEnCours") == "Level_27(Clone)")
					{
						PlayerPrefs.SetString("Unlock_Levels/Prefab/Level_27Bis" + PlayerPrefs.GetInt("ModeDifficulte"), "NiveauDeverouille");
					}
					if (PlayerPrefs.GetString("NiveauEnCours") == "Level_36(Clone)")
					{
						PlayerPrefs.SetString("Unlock_Levels/Prefab/Level_36Bis" + PlayerPrefs.GetInt("ModeDifficulte"), "NiveauDeverouille");
					}
					if (PlayerPrefs.GetString("NiveauEnCours") == "Level_45(Clone)")
					{
						PlayerPrefs.SetString("Unlock_Levels/Prefab/Level_45Bis" + PlayerPrefs.GetInt("ModeDifficulte"), "NiveauDeverouille");
					}
					if (PlayerPrefs.GetString("NiveauEnCours") == "Level_54(Clone)")
					{
						PlayerPrefs.SetString("Unlock_Levels/Prefab/Level_54Bis" + PlayerPrefs.GetInt("ModeDifficulte"), "NiveauDeverouille");
					}
					if (PlayerPrefs.GetString("NiveauEnCours") == "Level_63(Clone)")
					{
						PlayerPrefs.SetString("Unlock_Levels/Prefab/Level_63Bis" + PlayerPrefs.GetInt("ModeDifficulte"), "NiveauDeverouille");
					}
				}
			}
			else if (DeblocageDirectNiveauScore)
			{
				// Forces the play count to 2 first, then repeats the unlock rules of the branch
				// above.
				PlayerPrefs.SetInt("NiveauJoueNombreDeFois" + PlayerPrefs.GetString("NextLevel") + PlayerPrefs.GetInt("ModeDifficulte"), 2);
				
				if (PlayerPrefs.GetString("NiveauEnCours") == "Level_18(Clone)")
				{
					if (PlayerPrefs.GetString("MerciPourAvoirAcheteLeJeu") == "Achete")
					{
						PlayerPrefs.SetString("Unlock_" + PlayerPrefs.GetString("NextLevel") + PlayerPrefs.GetInt("ModeDifficulte"), "NiveauDeverouille");
						PlayerPrefs.SetString("Unlock_Levels/Prefab/Level_18Bis" + PlayerPrefs.GetInt("ModeDifficulte"), "NiveauDeverouille");
					}
				}
				else
				{
					if (PlayerPrefs.GetString("NiveauEnCours") == "Level_03(Clone)" && PlayerPrefs.GetInt("ModeDifficulte") == 0)
					{
						GiftizBinding.missionComplete();
					}
					
					PlayerPrefs.SetString("Unlock_" + PlayerPrefs.GetString("NextLevel") + PlayerPrefs.GetInt("ModeDifficulte"), "NiveauDeverouille");
					if (PlayerPrefs.GetString("NiveauEnCours") == "Level_09(Clone)")
					{
						PlayerPrefs.SetString("Unlock_Levels/Prefab/Level_09Bis" + PlayerPrefs.GetInt("ModeDifficulte"), "NiveauDeverouille");
					}
					if (PlayerPrefs.GetString("NiveauEnCours") == "Level_18(Clone)")
					{
						PlayerPrefs.SetString("Unlock_Levels/Prefab/Level_18Bis" + PlayerPrefs.GetInt("ModeDifficulte"), "NiveauDeverouille");
					}
					if (PlayerPrefs.GetString("NiveauEnCours") == "Level_27(Clone)")
					{
						PlayerPrefs.SetString("Unlock_Levels/Prefab/Level_27Bis" + PlayerPrefs.GetInt("ModeDifficulte"), "NiveauDeverouille");
					}
					if (PlayerPrefs.GetString("NiveauEnCours") == "Level_36(Clone)")
					{
						PlayerPrefs.SetString("Unlock_Levels/Prefab/Level_36Bis" + PlayerPrefs.GetInt("ModeDifficulte"), "NiveauDeverouille");
					}
					if (PlayerPrefs.GetString("NiveauEnCours") == "Level_45(Clone)")
					{
						PlayerPrefs.SetString("Unlock_Levels/Prefab/Level_45Bis" + PlayerPrefs.GetInt("ModeDifficulte"), "NiveauDeverouille");
					}
					if (PlayerPrefs.GetString("NiveauEnCours") == "Level_54(Clone)")
					{
						PlayerPrefs.SetString("Unlock_Levels/Prefab/Level_54Bis" + PlayerPrefs.GetInt("ModeDifficulte"), "NiveauDeverouille");
					}
					if (PlayerPrefs.GetString("NiveauEnCours") == "Level_63(Clone)")
					{
						PlayerPrefs.SetString("Unlock_Levels/Prefab/Level_63Bis" + PlayerPrefs.GetInt("ModeDifficulte"), "NiveauDeverouille");
					}
				}
			}
			else if (PlayerPrefs.GetInt("NiveauJoueNombreDeFois" + PlayerPrefs.GetString("NextLevel") + PlayerPrefs.GetInt("ModeDifficulte"))  == 0 && !MenuYouWin && PlayerPrefs.GetInt("TutoYouLose") == 1)
			{
				// Runs only once the TutoYouLose int is 1. On the six bonus levels a count of 0
				// jumps straight to 2 and the button moves as in the unlocked case. Elsewhere it
				// becomes 1.
				if (PlayerPrefs.GetString("NiveauEnCours") == "NiveauBonusUnivers01(Clone)" || PlayerPrefs.GetString("NiveauEnCours") == "NiveauBonusUnivers02(Clone)" || PlayerPrefs.GetString("NiveauEnCours") == "NiveauBonusUnivers03(Clone)" || PlayerPrefs.GetString("NiveauEnCours") == "NiveauBonusUnivers04(Clone)" || PlayerPrefs.GetString("NiveauEnCours") == "NiveauBonusUnivers05(Clone)" || PlayerPrefs.GetString("NiveauEnCours") == "NiveauBonusUnivers06(Clone)")
				{
					PlayerPrefs.SetInt("NiveauJoueNombreDeFois" + PlayerPrefs.GetString("NextLevel") + PlayerPrefs.GetInt("ModeDifficulte"), 2);
										
					transform.localPosition = new Vector3(transform.localPosition.x, -0.08633149f, transform.localPosition.z);
				}
				else
				{
					PlayerPrefs.SetInt("NiveauJoueNombreDeFois" + PlayerPrefs.GetString("NextLevel") + PlayerPrefs.GetInt("ModeDifficulte"), 1);
					
				}
				
			}
			else if (PlayerPrefs.GetInt("NiveauJoueNombreDeFois" + PlayerPrefs.GetString("NextLevel") + PlayerPrefs.GetInt("ModeDifficulte"))  == 1 && !MenuYouWin && PlayerPrefs.GetInt("TutoYouLose") == 1)
			{
				// Regular levels go from 1 to 2; bonus levels are left alone. Traced over
				// successive Starts of a DebloqueCadenas button on a regular level: 0 becomes 1,
				// then 1 becomes 2, then the third Start finds 2 and unlocks.
				if (PlayerPrefs.GetString("NiveauEnCours") == "NiveauBonusUnivers01(Clone)" || PlayerPrefs.GetString("NiveauEnCours") == "NiveauBonusUnivers02(Clone)" || PlayerPrefs.GetString("NiveauEnCours") == "NiveauBonusUnivers03(Clone)" || PlayerPrefs.GetString("NiveauEnCours") == "NiveauBonusUnivers04(Clone)" || PlayerPrefs.GetString("NiveauEnCours") == "NiveauBonusUnivers05(Clone)" || PlayerPrefs.GetString("NiveauEnCours") == "NiveauBonusUnivers06(Clone)")
				{
					
				}
				else
				{
					PlayerPrefs.SetInt("NiveauJoueNombreDeFois" + PlayerPrefs.GetString("NextLevel") + PlayerPrefs.GetInt("ModeDifficulte"), 2);
				}
			}
			
		}
		
		
		// parent looking for a camera
		if (viewCamera == null) {
			// Walks up from this transform, itself included, to the first object with a Camera. If
			// none is found, t ends as null.
			Transform t = transform;
			while (t && !t.camera) {
				t = t.parent;
			}
			if (t && t.camera) {
				viewCamera = t.camera;
			}
			
			// use the tk2d camera if it exists
			if (viewCamera == null && tk2dCamera.inst) {
				viewCamera = tk2dCamera.inst.mainCamera;
			}
			
			// fallback to ye olde main camera
			if (viewCamera == null) {
				viewCamera = Camera.main;
			}
		}
 
		sprite = GetComponent<tk2dBaseSprite>();
		if (ModeNormal)
		{
			// On the normal-mode button, Start syncs the sprites of all three mode buttons to the
			// saved ModeDifficulte. A value outside 0 to 2 sends nothing.
			if (PlayerPrefs.GetInt("ModeDifficulte") == 0)
			{
				if ( (objNormal)  ){ objNormal.SendMessage("ChangeSpriteId", 25); }
				if ( (objSpicy)  ){ objSpicy.SendMessage("ChangeSpriteId", 22); }
				if ( (objInfernal)  ){ objInfernal.SendMessage("ChangeSpriteId", 20); }
			}
			if (PlayerPrefs.GetInt("ModeDifficulte") == 1)
			{
				if ( (objNormal)  ){ objNormal.SendMessage("ChangeSpriteId", 23); }
				if ( (objSpicy)  ){ objSpicy.SendMessage("ChangeSpriteId", 21); }
				if ( (objInfernal)  ){ objInfernal.SendMessage("ChangeSpriteId", 20); }
			}
			if (PlayerPrefs.GetInt("ModeDifficulte") == 2)
			{
				if ( (objNormal)  ){ objNormal.SendMessage("ChangeSpriteId", 23); }
				if ( (objSpicy)  ){ objSpicy.SendMessage("ChangeSpriteId", 22); }
				if ( (objInfernal)  ){ objInfernal.SendMessage("ChangeSpriteId", 24); }
			}
		}
		// Ids can only be resolved through a sprite's collection, so without a tk2dBaseSprite all
		// three stay -1.
		if (sprite) {
			UpdateSpriteIds();
		}
 
		// automatically add a collider
		if (collider == null)
		{
			// Only the depth is changed. Extents are half sizes, so z 0.2 gives a box 0.4 deep for
			// the ray cast in coHandleButtonPress.
			BoxCollider boxCollider = gameObject.AddComponent<BoxCollider>();
			Vector3 extents = boxCollider.extents;
			extents.z = 0.2f;
			boxCollider.extents = extents;
		}
 
		if (buttonDownSound != null || buttonPressedSound != null || buttonUpSound != null)
		{
			// An AudioSource is added only when at least one clip is assigned. playOnAwake is
			// turned off, so it stays silent until PlaySound.
			if (audio == null)
			{
				AudioSource source = gameObject.AddComponent<AudioSource>();
				source.playOnAwake = false;
			}
		}
	}
 
	/// <summary>
	/// Ids are cached here, so call this again after changing the sprite names or the sprite's
	/// collection; it needs sprite to be set.
	/// </summary>
	public void UpdateSpriteIds()
	{
			buttonDownSpriteId = buttonDownSprite.Length > 0?sprite.GetSpriteIdByName(buttonDownSprite):-1;
			buttonUpSpriteId = buttonUpSprite.Length > 0?sprite.GetSpriteIdByName(buttonUpSprite):-1;
			buttonPressedSpriteId = buttonPressedSprite.Length > 0?sprite.GetSpriteIdByName(buttonPressedSprite):-1;
 
	}
 
	/// <summary>
	/// PlayOneShot lets clips overlap instead of cutting each other off. A null clip or a missing
	/// AudioSource makes this do nothing.
	/// </summary>
	void PlaySound(AudioClip source)
	{
		if (audio && source)
		{
			audio.PlayOneShot(source);
		}
	}
	
	/// <summary>
	/// Scales from defaultScale*startScale to defaultScale*endScale over scaleTime real seconds,
	/// one step per frame. With scaleTime 0.05 going from 1.0 to 1.1, a frame at 0.025 s gives t
	/// 0.5 and 1.05 times the default. The last line lands exactly on the end value, because the
	/// loop can exit between samples.
	/// </summary>
	IEnumerator coScale(Vector3 defaultScale, float startScale, float endScale)
	{
		float t0 = Time.realtimeSinceStartup;
		Vector3 scale = defaultScale;
		// s is recomputed from realtimeSinceStartup after each yield, so neither frame rate nor
		// timeScale changes the duration.
		for (float s = 0; s < scaleTime; s = Time.realtimeSinceStartup - t0)
		{
			float t = Mathf.Clamp01(s / scaleTime);
			float scl = Mathf.Lerp(startScale, endScale, t);
			scale = defaultScale * scl;
			transform.localScale = scale;
			
			yield return 0;
		}
		transform.localScale = defaultScale * endScale;
	}
		
	/// <summary>
	/// Real-time counterpart of WaitForSeconds. It polls once per frame, so it still finishes while
	/// Time.timeScale is 0, as set by MenuResume.
	/// </summary>
	IEnumerator LocalWaitForSeconds(float seconds)
	{
		float t0 = Time.realtimeSinceStartup;
		for (float s = 0; s < seconds; s = Time.realtimeSinceStartup - t0)
		{
			yield return 0;
		}
	}
	
	/// <summary>
	/// Handles one press, from first contact to release, for the given touch fingerId; the mouse
	/// path ignores the id. It starts in the pressed state, on the assumption that the contact
	/// began over the button.
	/// </summary>
	IEnumerator coHandleButtonPress(int fingerId)
	{
		buttonDown = true;
		bool buttonPressed = true;
		
		#region Scale button down
		// Captured once, so every scale step multiplies the same base and targetScale never
		// compounds.
		Vector3 defaultScale = transform.localScale;
		if (targetScale != 1.0f) {
			// Yielding on the nested coroutine holds back the down sound and the events until the
			// scale-up finishes.
			yield return StartCoroutine(coScale(defaultScale, 1.0f, targetScale));
		}
		#endregion
 
		PlaySound(buttonDownSound);
		if (BoutonJump)
		{
			Player.SendMessage("Jumping");
		}
 
		if (buttonDownSpriteId != -1)
			sprite.spriteId = buttonDownSpriteId;
		
		if (ButtonDownEvent != null)
		{
			ButtonDownEvent(this);
		}
		
		while (true)
		{
			Vector3 cursorPosition = Vector3.zero;
			bool cursorActive = true;
			
			if (Input.multiTouchEnabled)	// mobile
			{
				bool found = false;
				// Only the touch with the matching fingerId counts. If it ended, was canceled or
				// is absent, found stays false and the press ends this frame.
				for (int i = 0; i < Input.touchCount; ++i)
				{
					var touch = Input.GetTouch(i);
					if (touch.fingerId == fingerId)
					{
						if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
						{
							break;
						}
						else
						{
							cursorPosition = touch.position;
							found = true;
						}
					}
				}
				if (!found)
				{
					cursorActive = false;
				}
			}
			else
			{
				// Release is checked before the ray cast, so the mouse position at the moment of
				// release is never tested.
				if (!Input.GetMouseButton(0))
				{
					cursorActive = false;
				}
				cursorPosition = Input.mousePosition;
			}
			
			if (!cursorActive)
			{
				break;
			}
			
			Ray ray = viewCamera.ScreenPointToRay(cursorPosition);
			
			RaycastHit hitInfo;
			// Casts only against this button's own collider, up to 100000000 units, so other
			// colliders in front cannot block it.
			bool colliderHit = collider.Raycast(ray, out hitInfo, 100000000);
 
			// Leaving the collider while pressed switches to the up state, and coming back
			// switches to the down state. Staying in either state changes nothing.
			if (buttonPressed && !colliderHit)
			{
				#region Scale button up - no activation
				if (targetScale != 1.0f) {
					yield return StartCoroutine(coScale(defaultScale, targetScale, 1.0f));
				}
				#endregion
 
				PlaySound(buttonUpSound);
				if (buttonUpSpriteId != -1)
					sprite.spriteId = buttonUpSpriteId;
				
				if (ButtonUpEvent != null)
				{
					ButtonUpEvent(this);
				}
						
				buttonPressed = false;
			}
			else if (!buttonPressed && colliderHit)
			{
				#region Scale button down
				if (targetScale != 1.0f) {
					yield return StartCoroutine(coScale(defaultScale, 1.0f, targetScale));
				}
				#endregion
				
				PlaySound(buttonDownSound);
				if (buttonDownSpriteId != -1)
					sprite.spriteId = buttonDownSpriteId;
				
				if (ButtonDownEvent != null)
				{
					ButtonDownEvent(this);
				}
								
				buttonPressed = true;
			}
			
			// Auto fire repeats once per frame, not on a timer, for as long as the cursor stays
			// over the button.
			if (buttonPressed && ButtonAutoFireEvent != null)
			{
				ButtonAutoFireEvent(this);
			}
								
			yield return 0;
		}
		
		// Only a release over the button counts as a press; a release elsewhere skips every action
		// below.
		if (buttonPressed)
		{
			if (boutonLoading)
			{
				objLoading.renderer.enabled = true;
			}
			#region Scale up on press
			if (targetScale != 1.0f) {
				yield return StartCoroutine(coScale(defaultScale, targetScale, 1.0f));
			}
			#endregion
 
			PlaySound(buttonPressedSound);
			if (buttonPressedSpriteId != -1)
				sprite.spriteId = buttonPressedSpriteId;

			if ( (targetObject)  ){ targetObject.SendMessage(messageName); }
			
			if (LevelPrefab)
			{
				PlayerPrefs.SetInt("Unique", 0);
				if (Prefab_Level_A_Charger != string.Empty)
				{
					Instantiate( Resources.Load(Prefab_Level_A_Charger) );
				}
				// GameObject.Find returns only active objects, so a group that is inactive at this
				// point is not destroyed.
				Destroy( GameObject.Find(Groupe_Manu_A_Detruire) );
			}
			
			// The mode blocks are separate ifs, so several mode flags on one button would all run,
			// in this order.
			if (ModeNormal)
			{
				Dessin.SendMessage("PlayAnimPili");
				PlayerPrefs.SetInt("ModeDifficulte", 0);
				// This button's own sprite is set directly and the other two are set by message.
				// The ids match the set Start sends for the same ModeDifficulte.
				sprite.spriteId = 25;
				if ( (objSpicy)  ){ objSpicy.SendMessage("ChangeSpriteId", 22); }
				if ( (objInfernal)  ){ objInfernal.SendMessage("ChangeSpriteId", 20); }
			}
			if (ModeSpicy && PlayerPrefs.GetInt("ModeSpicyDebloque") == 1)
			{
				Dessin.SendMessage("PlayAnimPiliOnFire");
				PlayerPrefs.SetInt("ModeDifficulte", 1);
				sprite.spriteId = 21;
				if ( (objNormal)  ){ objNormal.SendMessage("ChangeSpriteId", 23); }
				if ( (objInfernal)  ){ objInfernal.SendMessage("ChangeSpriteId", 20); }
			}
			else if (ModeSpicy && PlayerPrefs.GetInt("ModeSpicyDebloque") == 0)
			{
				// A locked mode changes nothing saved; it only asks its banner to show.
				if ( (objSpicyBann)  ){ objSpicyBann.SendMessage("RendererVisible", 2); }
			}
			
			if (ModeUltraSpicy && PlayerPrefs.GetInt("ModeUltraSpicyDebloque") == 1)
			{
				PlayerPrefs.SetInt("ModeDifficulte", 2);
				sprite.spriteId = 24;
				if ( (objNormal)  ){ objNormal.SendMessage("ChangeSpriteId", 23); }
				if ( (objSpicy)  ){ objSpicy.SendMessage("ChangeSpriteId", 22); }
			}
			else if (ModeUltraSpicy && PlayerPrefs.GetInt("ModeUltraSpicyDebloque") == 0)
			{
				if ( (objInfernalBann)  ){ objInfernalBann.SendMessage("RendererVisible", 2); }
			}
			
			
			if (ReloadLevel)
			{
				if (RetourVersChoixNiveau && Prefab_Level_A_Charger != string.Empty)
				{
					PlayerPrefs.SetString("PrefabNiveauEnCours", Prefab_Level_A_Charger);
				}
				PlayerPrefs.SetInt("Unique", 0);
				// Each level-changing action writes PrefabNiveauEnCours before instantiating the
				// "Rideau" resource.
				Instantiate( Resources.Load("Rideau") );
	        }
			
			if (Choix_Niveau_Depuis_MenuScore)
			{
				// Clears Malus and the three bonus values. The same reset appears in the
				// menu-score, bonus-level and retry actions, but not in ReloadLevel.
				PlayerPrefs.SetFloat("Malus", 0);
				PlayerPrefs.SetInt("BonusMoinsOeufs", 0);
				PlayerPrefs.SetInt("BonusAjoutTemps", 0);
				PlayerPrefs.SetInt("JumpPlayerPlusUn", 0);
				
				PlayerPrefs.SetString("PrefabNiveauEnCours", PlayerPrefs.GetString("GroupLevelEnCours") );
				
				PlayerPrefs.SetInt("Unique", 0);
				Instantiate( Resources.Load("Rideau") );
			}
			
			if (Choix_Next_Niveau_Depuis_MenuScore)
			{
				PlayerPrefs.SetFloat("Malus", 0);
				PlayerPrefs.SetInt("BonusMoinsOeufs", 0);
				PlayerPrefs.SetInt("BonusAjoutTemps", 0);
				PlayerPrefs.SetInt("JumpPlayerPlusUn", 0);
				
				// After Level_54 the next prefab depends on difficulty. For ModeDifficulte 2
				// neither branch runs, and PrefabNiveauEnCours keeps its earlier value.
				if (PlayerPrefs.GetString("NiveauEnCours") == "Level_54(Clone)")
				{
					if (PlayerPrefs.GetInt("ModeDifficulte") == 0)
					{
						PlayerPrefs.SetString("PrefabNiveauEnCours", "Levels/Prefab/Level_55_Fin_Normal" );
					}
					if (PlayerPrefs.GetInt("ModeDifficulte") == 1)
					{
						PlayerPrefs.SetString("PrefabNiveauEnCours", "Levels/Prefab/Level_55_Fin_Spicy" );
					}
				}
				else
				{
					PlayerPrefs.SetString("PrefabNiveauEnCours", PlayerPrefs.GetString("NextLevel") );
				}
				
				PlayerPrefs.SetInt("Unique", 0);
				Instantiate( Resources.Load("Rideau") );
			}
			
			if (Choix_Next_Niveau_Depuis_MenuScore2)
			{
				PlayerPrefs.SetFloat("Malus", 0);
				PlayerPrefs.SetInt("BonusMoinsOeufs", 0);
				PlayerPrefs.SetInt("BonusAjoutTemps", 0);
				PlayerPrefs.SetInt("JumpPlayerPlusUn", 0);
				
				if (PlayerPrefs.GetString("NiveauEnCours") == "Level_18(Clone)")
				{
					// Without the purchase flag, Level_18 leads to the main menu group instead of
					// the next level group.
					if (PlayerPrefs.GetString("MerciPourAvoirAcheteLeJeu") == "Achete")
					{
						PlayerPrefs.SetString("PrefabNiveauEnCours", "Levels/Prefab/Groupe_Level_19_27");
					}
					else
					{
						PlayerPrefs.SetString("PrefabNiveauEnCours", "Levels/Prefab/Goupe_Main_Menu");
					}
					
				}
				else
				{
					PlayerPrefs.SetString("PrefabNiveauEnCours", PlayerPrefs.GetString("NextLevel") );
				}
				
				PlayerPrefs.SetInt("Unique", 0);
				Instantiate( Resources.Load("Rideau") );
			}
			if (Choix_Next_Niveau_Depuis_MenuScore3)
			{
				PlayerPrefs.SetFloat("Malus", 0);
				PlayerPrefs.SetInt("BonusMoinsOeufs", 0);
				PlayerPrefs.SetInt("BonusAjoutTemps", 0);
				PlayerPrefs.SetInt("JumpPlayerPlusUn", 0);
				
				if (PlayerPrefs.GetString("NiveauEnCours") == "Level_18(Clone)")
				{
					if (PlayerPrefs.GetString("MerciPourAvoirAcheteLeJeu") == "Achete")
					{
						PlayerPrefs.SetString("PrefabNiveauEnCours", "Levels/Prefab/Groupe_Level_19_27");
					}
					else
					{
						PlayerPrefs.SetString("PrefabNiveauEnCours", "Levels/Prefab/Goupe_Main_Menu");
					}
					
				}
				else
				{
					PlayerPrefs.SetString("PrefabNiveauEnCours", PlayerPrefs.GetString("NextLevel") );
				}
				
				PlayerPrefs.SetInt("Unique", 0);
				Instantiate( Resources.Load("Rideau") );
			}
			
			
			
			if (AccesNiveauBonus)
			{
				PlayerPrefs.SetFloat("Malus", 0);
				PlayerPrefs.SetInt("BonusMoinsOeufs", 0);
				PlayerPrefs.SetInt("BonusAjoutTemps", 0);
				PlayerPrefs.SetInt("JumpPlayerPlusUn", 0);				
				// For example, Univers 3 gives Levels/Prefab/NiveauBonusUnivers03.
				PlayerPrefs.SetString("PrefabNiveauEnCours", "Levels/Prefab/NiveauBonusUnivers0" + PlayerPrefs.GetInt("Univers").ToString() );
				
				PlayerPrefs.SetInt("Unique", 0);
				Instantiate( Resources.Load("Rideau") );
			}
			
			if (ClicObjPause)
			{
				PlayerPrefs.SetInt("Unique", 0);
				Instantiate( Resources.Load("Score/MenuPause") );
			}
			
			if (TryAgainMenuScore)
			{
				PlayerPrefs.SetFloat("Malus", 0);
				PlayerPrefs.SetInt("BonusMoinsOeufs", 0);
				PlayerPrefs.SetInt("BonusAjoutTemps", 0);
				PlayerPrefs.SetInt("JumpPlayerPlusUn", 0);
				
				PlayerPrefs.SetInt("Unique", 0);
			}
			
			if (GameCenter)
			{
				// Sums best scores for the current difficulty. Levels 1 to 59 are read, with a
				// leading zero below 10 (BestScore_Level_01(Clone) to BestScore_Level_59(Clone)),
				// plus six bonus keys. That is 65 keys for modes 0 and 2 and 67 for Spicy. Unset
				// keys read as 0.
				TotalPoints = 0;
				int i = 1;
				
				if (PlayerPrefs.GetInt("ModeDifficulte") == 0)
				{
					while (i < 60)
					{
						if (i < 10)
						{
							TotalPoints += PlayerPrefs.GetFloat("BestScore_Level_0" + i.ToString() + "(Clone)");
						}
						if (i >= 10)
						{
							TotalPoints += PlayerPrefs.GetFloat("BestScore_Level_" + i.ToString() + "(Clone)");
						}
						i += 1;
					}
					TotalPoints += PlayerPrefs.GetFloat("BestScore_NiveauBonusUnivers01(Clone)");
					TotalPoints += PlayerPrefs.GetFloat("BestScore_NiveauBonusUnivers02(Clone)");
					TotalPoints += PlayerPrefs.GetFloat("BestScore_NiveauBonusUnivers03(Clone)");
					TotalPoints += PlayerPrefs.GetFloat("BestScore_NiveauBonusUnivers04(Clone)");
					TotalPoints += PlayerPrefs.GetFloat("BestScore_NiveauBonusUnivers05(Clone)");
					TotalPoints += PlayerPrefs.GetFloat("BestScore_NiveauBonusUnivers06(Clone)");
					
					// objSceneManager was found by name in Start. The total is sent first, then
					// the display request, with one message pair per difficulty.
					objSceneManager.SendMessage("Points", TotalPoints);
					objSceneManager.SendMessage("ShowGC");
				}
				if (PlayerPrefs.GetInt("ModeDifficulte") == 1)
				{
					while (i < 60)
					{
						if (i < 10)
						{
							TotalPoints += PlayerPrefs.GetFloat("BestScore_Spicy_Level_0" + i.ToString() + "(Clone)");
						}
						if (i >= 10)
						{
							TotalPoints += PlayerPrefs.GetFloat("BestScore_Spicy_Level_" + i.ToString() + "(Clone)");
						}
						i += 1;
					}
					TotalPoints += PlayerPrefs.GetFloat("BestScore_Spicy_Level_Spicy_01(Clone)");
					TotalPoints += PlayerPrefs.GetFloat("BestScore_Spicy_Level_Spicy_02(Clone)");
					TotalPoints += PlayerPrefs.GetFloat("BestScore_Spicy_NiveauBonusUnivers01(Clone)");
					TotalPoints += PlayerPrefs.GetFloat("BestScore_Spicy_NiveauBonusUnivers02(Clone)");
					TotalPoints += PlayerPrefs.GetFloat("BestScore_Spicy_NiveauBonusUnivers03(Clone)");
					TotalPoints += PlayerPrefs.GetFloat("BestScore_Spicy_NiveauBonusUnivers04(Clone)");
					TotalPoints += PlayerPrefs.GetFloat("BestScore_Spicy_NiveauBonusUnivers05(Clone)");
					TotalPoints += PlayerPrefs.GetFloat("BestScore_Spicy_NiveauBonusUnivers06(Clone)");
					
					objSceneManager.SendMessage("PointsSpicy", TotalPoints);
					objSceneManager.SendMessage("ShowGC_Spicy");
				}
				if (PlayerPrefs.GetInt("ModeDifficulte") == 2)
				{
					while (i < 60)
					{
						if (i < 10)
						{
							TotalPoints += PlayerPrefs.GetFloat("BestScore_UltraSpicy_Level_0" + i.ToString() + "(Clone)");
						}
						if (i >= 10)
						{
							TotalPoints += PlayerPrefs.GetFloat("BestScore_UltraSpicy_Level_" + i.ToString() + "(Clone)");
						}
						i += 1;
					}
					TotalPoints += PlayerPrefs.GetFloat("BestScore_UltraSpicy_NiveauBonusUnivers01(Clone)");
					TotalPoints += PlayerPrefs.GetFloat("BestScore_UltraSpicy_NiveauBonusUnivers02(Clone)");
					TotalPoints += PlayerPrefs.GetFloat("BestScore_UltraSpicy_NiveauBonusUnivers03(Clone)");
					TotalPoints += PlayerPrefs.GetFloat("BestScore_UltraSpicy_NiveauBonusUnivers04(Clone)");
					TotalPoints += PlayerPrefs.GetFloat("BestScore_UltraSpicy_NiveauBonusUnivers05(Clone)");
					TotalPoints += PlayerPrefs.GetFloat("BestScore_UltraSpicy_NiveauBonusUnivers06(Clone)");

					
					objSceneManager.SendMessage("PointsUltraSpicy", TotalPoints);
					objSceneManager.SendMessage("ShowGC_UltraSpicy");
				}
				
				PlayerPrefs.SetInt("Unique", 0);
			}
			
			if (OtherGames)
			{
				PlayerPrefs.SetInt("Unique", 0);
				Application.OpenURL("https://play.google.com/store/search?q=SampleGamesStudio");
			}
			
			if (PlayerPrefs.GetInt("ConnectionInternetEnabled") == 1)
			{
				if (InApps)
				{
					objGUIi = GameObject.Find("ui");
					objGUIi.SendMessage("AchatJeuComplet");
					
					PlayerPrefs.SetInt("Unique", 0);
				}
				if (InAppsRedownLoad)
				{
					if (Ecran_Anti_Deplacement_Pendant_Achat)
					{
						// Compared for exact equality with 1000, so a second tap does not move the
						// cover again once it is raised.
						if (Ecran_Anti_Deplacement_Pendant_Achat.transform.localPosition.y == 1000)
						{
							Ecran_Anti_Deplacement_Pendant_Achat.transform.localPosition = new Vector3(Ecran_Anti_Deplacement_Pendant_Achat.transform.localPosition.x, 36, Ecran_Anti_Deplacement_Pendant_Achat.transform.localPosition.z);
							Ecran_Anti_Deplacement_Pendant_Achat.renderer.enabled = true;
						}
					}
					objGUIi = GameObject.Find("GUIi");
					objGUIi.SendMessage("RestoreAchat");
					
					PlayerPrefs.SetInt("Unique", 0);
				}
			}
			
			if (DebloqueBetaTest)
			{
				PlayerPrefs.SetString("MerciPourAvoirAcheteLeJeu", "Achete");
				PlayerPrefs.SetString("Unlock_Levels/Prefab/Level_18Bis0", "NiveauDeverouille");
				PlayerPrefs.SetString("Unlock_Levels/Prefab/Level_09Bis0", "NiveauDeverouille");
				PlayerPrefs.SetString("Unlock_Levels/Prefab/Level_18Bis1", "NiveauDeverouille");
				PlayerPrefs.SetString("Unlock_Levels/Prefab/Level_09Bis1", "NiveauDeverouille");
				
				PromoInGame = GameObject.Find("Store_InGame_Promo(Clone)");
				
				Pub = GameObject.Find("Pub");
				if ((Pub != null) && PlayerPrefs.GetInt("VersionIPad") == 0)
				{
					Pub.transform.localPosition = new Vector3(Pub.transform.localPosition.x, Pub.transform.localPosition.y + 1000, Pub.transform.localPosition.z);
				}
				
				PlayerPrefs.SetInt("Unique", 0);
				Destroy(PromoInGame);
			}
			
			if (MenuResumeButtonResume)
			{
				// Restores normal time, undoing the timeScale 0 set by MenuResume buttons, before
				// messaging the camera object.
				Time.timeScale = 1;
				
				objGoupe_Niveau = GameObject.Find("CameraMainCamera");
				objGoupe_Niveau.SendMessage("Remise_A_Zero_UneFoisSeulement2");
				
				PlayerPrefs.SetInt("Unique", 0);
				objEgg = GameObject.Find("01_Button");
				objClock = GameObject.Find("01_ButtonUnivers");
				// Puts the two HUD buttons back at fixed y values, reversing the move made by
				// MenuResume in Start.
				objEgg.transform.localPosition = new Vector3(objEgg.transform.localPosition.x, 39.60721f, objEgg.transform.localPosition.z);
				objClock.transform.localPosition = new Vector3(objClock.transform.localPosition.x, 39.30705f, objClock.transform.localPosition.z);
				
				musicScene = GameObject.Find("CameraMainCamera");
				// Each track is started only if it is not already playing, so resuming never
				// restarts a track that is still running.
				if ((musicScene != null) && (! musicScene.audio.isPlaying))
				{
					musicScene.audio.Play();
				}
				MusicHurry = GameObject.Find("HurryUp(Clone)");
				if ((MusicHurry != null) && (! MusicHurry.audio.isPlaying))
				{
					MusicHurry.audio.Play();
				}
				
				Destroy( GameObject.Find("MenuPause(Clone)") );
			}
			
			if (MenuResumeButtonChoiseLevel)
			{
				Time.timeScale = 1;
				
				PlayerPrefs.SetInt("Unique", 0);
				
				Destroy( GameObject.Find("MenuPause(Clone)") );
			}
			
			if (bool_Next_Gris && PlayerPrefs.GetInt("NiveauJoueNombreDeFois" + PlayerPrefs.GetString("NextLevel") + PlayerPrefs.GetInt("ModeDifficulte")) == 1)
			{
				objEncoreDeuxFois.SendMessage("RendererVisibleR");
				PlayerPrefs.SetInt("Unique", 0);
			}
			if (bool_Next_Gris && PlayerPrefs.GetInt("NiveauJoueNombreDeFois" + PlayerPrefs.GetString("NextLevel") + PlayerPrefs.GetInt("ModeDifficulte")) == 2)
			{
				objEncoreUneFois.SendMessage("RendererVisibleR");
				PlayerPrefs.SetInt("Unique", 0);
			}
			
			
			if (Quit_Game_No)
			{
				// Overwrites the whole local position, not just y, so the panel goes to (0, 1000,
				// 0).
				objAreYouSure.transform.localPosition = new Vector3(0, 1000, 0);
				objGoupe_Main_Menu.SendMessage("Remise_A_Zero_UneFoisSeulement");
				PlayerPrefs.SetInt("Unique", 0);
			}
			if (Quit_Game_Yes)
			{
				objGUI = GameObject.Find("GUI");
				objGUI.SendMessage("KillApp");
			}
			
			if (Voir_Une_Pub_No)
			{
				Gestion_Pub = GameObject.Find("GameAds");
				Gestion_Pub.SendMessage("Supprimer_Ecran_Question_Pub", false);
				PlayerPrefs.SetInt("Unique", 0);
			}
			
			
			if (Voir_Une_Pub_Yes)
			{
				Gestion_Pub = GameObject.Find("AdBuddiz");
				Gestion_Pub.SendMessage("ShowAdBuddiz", gameObject.name);
				Debug.Log("ShowAdBud");
				PlayerPrefs.SetInt("Unique", 0);
			}
			
			// Events fire after all flag actions, so handlers see PlayerPrefs already updated.
			if (ButtonUpEvent != null)
			{
				ButtonUpEvent(this);
			}
			
			if (ButtonPressedEvent != null)
			{
				ButtonPressedEvent(this);
			}
			if (gameObject.activeInHierarchy) // this may have been destroyed
				yield return StartCoroutine(LocalWaitForSeconds(pressedWaitTime));
			// The up sprite returns only after the wait.
			if (buttonUpSpriteId != -1)
				sprite.spriteId = buttonUpSpriteId;
		}

		// Reached on both exits from the loop, so Unique is cleared and buttonDown released
		// whether or not the press completed.
		PlayerPrefs.SetInt("Unique", 0);
		buttonDown = false;
	}
	
	/// <summary>
	/// Sets the sprite id after 0.1 s. WaitForSeconds uses scaled time, so the change is held back
	/// while Time.timeScale is 0.
	/// </summary>
	IEnumerator ChangeSpriteId(int neawID)
	{
		yield return new WaitForSeconds(0.1f);
		
		sprite.spriteId = neawID;
	}
 
	void Update()
	{
		if (buttonDown)
		{
			return;
		}
	}
}
