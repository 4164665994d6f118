/*
 * Prepares and runs one level scene: Start resets the level's PlayerPrefs keys, fits the cameras
 * and touch controls to the iPad layout, stops the menu music, readies the player script and
 * schedules the spawners. Eggs (the Stars prefab) are spawned through a scenario list: each spawn
 * reads the current systemEggScenario entry, advances Liste cyclically, rolls a trigger number in
 * the entry's range and creates the egg near the matching Trigger transform. The egg is first
 * created 1000 units to the right, and WaitReplaceOeuf moves it to local position zero 0.1 s
 * later. YouWin and YouLose end the level by stopping the timer, waiting 0.2 s, loading a score
 * menu and freezing the player. Much of the level state passes to other scripts through
 * PlayerPrefs keys rather than through references.
 */
using System;
using UnityEngine;
using System.Collections;

[Serializable]
public class scenemanager : MonoBehaviour
{
	// Liste des Triggers et des Objets
	public Transform prefab;
	/// <summary>
	/// Last x coordinate rolled by InstantiateObj.
	/// </summary>
	public int random;
	/// <summary>
	/// Last trigger number rolled by the two egg spawners; also written to the TriggerOeufEnCours
	/// pref.
	/// </summary>
	public int random2;
	/// <summary>
	/// Spawn anchors for eggs; only their world positions are read, and which one is used depends
	/// on which spawner rolled the number.
	/// </summary>
	public Transform Trigger01;
	public Transform Trigger02;
	public Transform Trigger03;
	public Transform Trigger04;
	public Transform Trigger05;
	public Transform Trigger06;
	public Transform Trigger07;
	public Transform Trigger08;
	public Transform Trigger09;
	
	/// <summary>
	/// Egg prefab; WaitReplaceOeuf expects its clone to be named "Starss(Clone)".
	/// </summary>
	public Transform Stars;
	public bool BooleanInstantiateStars = true;
	public bool BooleanInstantiateObj = true;
	
	public GameObject compteurEgg;
	public string LevelName;
	public string PrefabLevelName;
	public string RetourVersLesNiveaux;
	public GameObject Player;
	public GameObject Dessin;
	public GameObject NewStar;
	public GameObject objTimer;

	public string GroupLevelEnCours;
	public string Nom_Du_Niveau_Suivant;
	public GameObject Ennemi;
	public GameObject ObjGestionGlobale;
	public GameObject objGUI;
	
	/// <summary>
	/// Each entry supplies an inclusive trigger range; entries are used in order, one per spawn.
	/// </summary>
	public ClassEggScenario [] systemEggScenario;
	/// <summary>
	/// Number of entries the cycle walks through; it must not exceed the array length, or indexing
	/// past the end throws.
	/// </summary>
	public int Nombre_Elements_Dans_Scenario = 0;
	
	/// <summary>
	/// Index of the scenario entry the next spawn will read; it wraps back to 0 after the last
	/// counted entry.
	/// </summary>
	public int Liste;
	
	/// <summary>
	/// Copied from the current scenario entry; the last trigger is stored plus one so it can be
	/// passed as Random.Range's exclusive upper bound.
	/// </summary>
	public int NumeroPremierTrigger;
	public int NumeroDernierTrigger;
	
	public float Scroe_Ref_Pour_Ce_Niveau = 3000;
	public float Scroe_Ref_Pour_Ce_Niveau_Spicy = 3000;	
	/// <summary>
	/// Copied into the pref of the same name in Start; YouLose only runs its losing sequence when
	/// that pref is 0.
	/// </summary>
	public float LeTempsEstPasPrisEnCompte;
	
	public bool VersionIpad = false;
	public GameObject G_Ipad;
	
	public GameObject AutourB;
	public GameObject AutourD;
	public GameObject AutourG;
	public GameObject AutourH;
	public GameObject Commande_Jump;
	public GameObject Droite;
	public GameObject Gauche;
	public GameObject Jump;
	public GameObject Jump_Button;
	public GameObject Jump_Collider;
	
	public GameObject Camera_Oeuf;
	public GameObject Camera_OeufDuPerso;
	public GameObject CameraPlayer;
	
	public bool UnlockUnivers = false;
	public string UniversName;
	
	/// <summary>
	/// When true, Start moves the player to x = valeurInitPlayer, keeping y and z.
	/// </summary>
	public bool InitPositionPlayer = false;
	public float valeurInitPlayer = 0;
	
	public bool testDevice = false;
	
	public bool ModeSpicy = false;
	public Transform objModeSpicy;
	
	public bool niveauBonus = false;
	public bool Tuto = false;
	
	/// <summary>
	/// Only its being non-null is tested; the win and lose routines then re-fetch the HurryUp clone
	/// by name and hide it.
	/// </summary>
	public GameObject objHurry;
	
	public int Univers = 0;
	
	//variables pour les oeufs
	public GameObject objOeuf;

	
	public bool SpeNiveauCinquanteQuatre = false;
	
	/// <summary>
	/// Guard so the Android back key opens the pause menu only once until
	/// Remise_A_Zero_UneFoisSeulement2 runs.
	/// </summary>
	public bool UneFoisSeulement = true;
	
	public GameObject ObjAds;
	
	// Awake
	public virtual void Awake ()
	{
	}
	
	// Start (Use this for initialization)
	public virtual IEnumerator Start ()
	{
		
		// Initialisation de l'Univers pour scriptMenuScore
		PlayerPrefs.SetInt("Univers", Univers);
		
		
		// Recherche des GameObjects necessaires
		Player = GameObject.Find ("Player");
		Dessin = GameObject.Find("Dessin");
		
		// Dessin must already be found here, because ChangePili sends messages to it after its
		// 0.05 s wait.
		StartCoroutine(ChangePili());
		
		//Set l'apparance du personnage en fonction du mode choisi
		if (PlayerPrefs.GetInt("ModeDifficulte") == 0){} 
		// Only difficulty 1 moves the spicy-mode object, setting its local y to 42 and keeping x
		// and z.
		if (PlayerPrefs.GetInt("ModeDifficulte") == 1)
		{
			//Petit Hack pour ne pas etre decaleavec le mode spicy tuto
			Vector3 vect3 = objModeSpicy.localPosition;
			vect3.y = 42;
			objModeSpicy.localPosition = vect3;			
		}
		if (PlayerPrefs.GetInt("ModeDifficulte") == 2){} 

		// Divers Cleanning
		GameObject[] objetsAVirer = GameObject.FindGameObjectsWithTag("AVirerInit");
		// Every object tagged AVirerInit in the scene is removed when the level starts.
		foreach (GameObject objet in objetsAVirer) Destroy(objet);
		
		// Initialisation de l'instance de départ du joueur si besoin
		if(InitPositionPlayer)
		{
			// Looked up again so the move works even if the earlier lookup was overwritten.
			Player = GameObject.Find("Player");
			Vector3 position = Player.transform.position;
			position.x = valeurInitPlayer;
			Player.transform.position = position;
		}
		
		if(UnlockUnivers)
		{
		}		

		
		// Calage pour Iphone	
		objGUI = GameObject.Find("GUI");
		
		VersionIpad = true;
		
		// Sets this object's camera and the three other cameras to orthographic size 115, then
		// places the GUI and each touch control at fixed local positions and scales; every control
		// is found by exact name, so a missing one throws here.
		if (VersionIpad)
		{
			PlayerPrefs.SetInt("VersionIPad",1);
			camera.orthographicSize = 115;
			Camera_Oeuf.camera.orthographicSize = 115;
			Camera_OeufDuPerso.camera.orthographicSize = 115;
			CameraPlayer.camera.orthographicSize = 115;
			
			Vector3 vect3 = this.transform.localPosition;
			vect3.y = 16;
			this.transform.localPosition = vect3;			
			
			Vector3 vect3Bis = G_Ipad.transform.localPosition;
			vect3Bis.y = 23.14598f;
			G_Ipad.transform.localPosition = vect3Bis;
			
			Vector3 vect3Tris = objGUI.transform.localPosition;
			vect3Tris.y = 3.064915f;
			objGUI.transform.localPosition = vect3Tris;
			
			Commande_Jump = GameObject.Find("Commande_Jump");
			Commande_Jump.transform.localPosition = new Vector3(-0.1587124f,-1.877644f,0.4576424f);
			Commande_Jump.transform.localScale = new Vector3(0.005187987f,0.03702719f,2.229609f);
			
			Jump_Button = GameObject.Find("Jump_Button");
			Jump_Button.transform.localPosition = new Vector3(0.9597393f,-1.877644f,0.4576424f);
			Jump_Button.transform.localScale = new Vector3(0.003456119f,0.02466666f,2.618134f);	
			
			Gauche = GameObject.Find("Gauche");
			Gauche.transform.localPosition = new Vector3(-0.2984254f,-1.533368f,0);
			Gauche.transform.localScale = new Vector3(0.2742963f,1.941554f,1);
			
			Droite = GameObject.Find("Droite");
			Droite.transform.localPosition = new Vector3(0.068908f,-1.533368f,0);
			
			AutourD = GameObject.Find("AutourD");
			AutourD.transform.localPosition = new Vector3(0.3394533f,-2.249564f,0);
			
			AutourG = GameObject.Find("AutourG");
			AutourG.transform.localPosition = new Vector3(-0.5113832f,-2.249564f,0);
			
			AutourB = GameObject.Find("AutourB");
			AutourB.transform.localPosition = new Vector3(-0.1460143f,-3.066118f,0);
			
			AutourH = GameObject.Find("AutourH");
			AutourH.transform.localPosition = new Vector3(-0.1460143f,-0.004202907f,0);
			
			
			Jump_Button = GameObject.Find("Jump_Button");
			Jump_Button.transform.localPosition = new Vector3(0.9178757f,-1.83034f,0.4576424f);
			Jump_Button.transform.localScale = new Vector3(0.005245827f,0.03744f,2.618134f);
			
			Jump_Collider = GameObject.Find("Jump");
			Jump_Collider.transform.localPosition = new Vector3(0.9609113f,-0.7658753f,0);
			Jump_Collider.transform.localScale = new Vector3(0.6762956f,4.547768f,1);
		}		
		
		if (!VersionIpad)
		{
			PlayerPrefs.SetInt("VersionIPad",0);
			
			if (PlayerPrefs.GetString("MerciPourAvoirAcheteLeJeu") == "Achete")
			{
				Vector3 vect3Tris = objGUI.transform.localPosition;
				vect3Tris.y = 2.5f;
				objGUI.transform.localPosition = vect3Tris;
			}
			else
			{
				Vector3 vect3Tris = objGUI.transform.localPosition;
				vect3Tris.y = -17;
				objGUI.transform.localPosition = vect3Tris;
			}
			
			
			Commande_Jump = GameObject.Find("Commande_Jump");
			Commande_Jump.transform.localPosition = new Vector3(-0.01269809f,-1.842488f,0.4576424f);
			Commande_Jump.transform.localScale = new Vector3(0.005187987f,0.03702719f,2.229609f);
			
			Jump_Button = GameObject.Find("Jump_Button");
			Jump_Button.transform.localPosition = new Vector3(0.8460423f,-1.83034f,0.4576424f);
			Jump_Button.transform.localScale = new Vector3(0.005245827f,0.03744f,2.618134f);	
		}
		
		// Arret de la musique du menu
		ObjGestionGlobale = GameObject.Find("S_GestionMusicMP");
		// Finds the global music object by name and stops the menu music; the S_GestionMusicMP
		// object must carry scriptAudioGestionMusiqueMP.
		scriptAudioGestionMusiqueMP scriptAudioGestionMusiqueMPLocal = ObjGestionGlobale.GetComponent(typeof(scriptAudioGestionMusiqueMP)) as scriptAudioGestionMusiqueMP;
		scriptAudioGestionMusiqueMPLocal.ArretMusique();
		


		
		// PlayerIntial Setting
		PlayerPrefs.SetFloat("LeTempsEstPasPrisEnCompte",LeTempsEstPasPrisEnCompte);
		
		// --------------------------------------
		// Gestion du Tuto
		// --------------------------------------
		
		PlayerPrefs.SetFloat("Phase_Tuto",0);
		
	
		// ---------------------------------
		// GESTION des RAZ de PARAMETRES
		// ---------------------------------

		PlayerPrefs.SetFloat("On_A_Gagner_Un_Niveau",0);
		
		// Difficulty 0 uses the normal reference score and 1 the spicy one; any other difficulty
		// leaves the previous ScoreRefDuNiveauEnCours value in place.
		if (PlayerPrefs.GetInt("ModeDifficulte") == 0)
		PlayerPrefs.SetFloat("ScoreRefDuNiveauEnCours",Scroe_Ref_Pour_Ce_Niveau);
		
		if (PlayerPrefs.GetInt("ModeDifficulte") == 1)
		{
			PlayerPrefs.SetFloat("ScoreRefDuNiveauEnCours",Scroe_Ref_Pour_Ce_Niveau_Spicy);
		}
			
		
		/// Variable pour le compteur des oeufs du Niveau
		PlayerPrefs.SetInt("CompteurOeufEnCours",0);
		
		// Cleared together with CompteurOeufEnCours above, which is the counter that
		// InstantiateStars tests against 2.
		PlayerPrefs.SetInt("Un_Ecran_YouLose_Ou_YouWin_Affiche",0);
		
		// Pour le retour vers level1
		PlayerPrefs.SetString("GroupLevelEnCours",RetourVersLesNiveaux);
	
		// Pour changer de level
		
		if (SpeNiveauCinquanteQuatre)
		{
			// In the special level the next level is a fixed prefab path chosen by difficulty;
			// difficulty 2 leaves NextLevel unchanged, and other levels take
			// Nom_Du_Niveau_Suivant.
			if (PlayerPrefs.GetInt("ModeDifficulte") == 0)
				PlayerPrefs.SetString("NextLevel","Levels/Prefab/Level_55_Fin_Normal");
			if (PlayerPrefs.GetInt("ModeDifficulte") == 1)
				PlayerPrefs.SetString("NextLevel","Levels/Prefab/Level_55_Fin_Spicy");
		}
		else
			PlayerPrefs.SetString("NextLevel",Nom_Du_Niveau_Suivant);
		

		objTimer = GameObject.Find("Timer");
		
		// Compteur Score
		PlayerPrefs.SetFloat("ScoreCoinsDuNiveauEnCours",0);
		
		// Min 30 sec Timer
		PlayerPrefs.SetFloat("TimeRestantDuNiveauEnCours",0);
		
		
		PlayerPrefs.SetFloat("ItemRecupereDuNiveauEnCours",0);
		
		// Reset to 100 at every level start.
		PlayerPrefs.SetInt("DernierTriggerAffiche",100);
		
		// Collisions between physics layers 8 and 12 are turned off scene-wide.
		Physics.IgnoreLayerCollision(8,12);
		
		(Player.GetComponent(typeof(scriptPlayer)) as scriptPlayer).InitPlayer();
		(Player.GetComponent(typeof(scriptPlayer)) as scriptPlayer).OuSuisJe = "Autour";
		(Player.GetComponent(typeof(scriptPlayer)) as scriptPlayer).enabled = true;
		

		
		
		// Set des variables utiles pour l'enregistrement lors du replay et pour le switch
		PlayerPrefs.SetString("NiveauEnCours",LevelName);
		PlayerPrefs.SetString("PrefabNiveauEnCours",PrefabLevelName);
		
			// First ambient object after 10 s, then one every 4 s, until this component is
			// destroyed or CancelInvoke is called.
			if (BooleanInstantiateObj)
				InvokeRepeating("InstantiateObj",10,4);
			// The first egg is requested through Invoke with zero delay, so it is spawned after
			// Start has queued it instead of inline here.
			if (BooleanInstantiateStars)
				Invoke("InstantiateStars",0);
			
		// Fermeture du Rideau d'ouverture si besoin
		if (GameObject.Find("Rideau(Clone)/DecorFond"))
		{
			// Only the first object named DecorFond receives the message, and only when the
			// curtain clone's DecorFond child exists.
			GameObject.Find("DecorFond").SendMessage("RideauFermetureOuverture");					
		}
		
		// Curtain objects are destroyed 0.5 s later, whether or not the closing message was sent.
		StartCoroutine(DetruirRideau());
					
		yield return new WaitForSeconds(0.1f);
	}
	
	// Update is called once per frame
	public virtual void  Update ()
	{
		
		// Only on Android: releasing the back key loads the pause menu from Resources and sets the
		// Unique pref to 0.
		if(Application.platform == RuntimePlatform.Android) 
		{ 
		    if(Input.GetKeyUp(KeyCode.Escape))
			{
				if (UneFoisSeulement)
				{
					// Cleared before instantiating, so later key presses do nothing until the flag
					// is reset.
					UneFoisSeulement = false;
				   PlayerPrefs.SetInt("Unique",0); 
		           Instantiate(Resources.Load("Score/MenuPause"));
				}
			}
		} 		
		
	}	
	public virtual void Remise_A_Zero_UneFoisSeulement2()
	{			
		// Re-arms the back key so the pause menu can be opened again.
		UneFoisSeulement = true;
	}

	public virtual IEnumerator ChangePili()
	{
		// The short delay runs after Start has found Dessin; bonus levels always use the cat
		// animation, and difficulty 2 outside bonus levels sends no message.
		yield return new WaitForSeconds(0.05f);
		
		if (niveauBonus)
			Dessin.SendMessage("PlayAnimPiliCat");
		else
		{
			if (PlayerPrefs.GetInt("ModeDifficulte") == 0) Dessin.SendMessage("PlayAnimPili");
			if (PlayerPrefs.GetInt("ModeDifficulte") == 1) Dessin.SendMessage("PlayAnimPiliOnFire");			
		}
	}	

	public virtual IEnumerator DetruirRideau()
	{
		// Removes every object tagged Rideau after 0.5 s.
		yield return new WaitForSeconds(0.5f);
		
		GameObject[] rideaux = GameObject.FindGameObjectsWithTag("Rideau");
		foreach (GameObject rideau in rideaux) Destroy(rideau);
	}
	
	public virtual void InstantiateObj ()
	{
		
		// Random.Range with int arguments excludes the maximum, so x falls in -93..89, spawned at
		// height 75.
		random = UnityEngine.Random.Range(-93,90);
		Instantiate (prefab, new Vector3(random,75,0), Quaternion.identity);
	}
	
	public virtual void InstantiateStars ()
	{
		
		// Spawns an egg only while the collected count is at most 2; Start resets this count to 0.
		if (PlayerPrefs.GetInt("CompteurOeufEnCours") <= 2)
		{
		
		
		// Reads the current entry before advancing Liste, so the entries are used in order 0, 1,
		// 2, ...
		NumeroPremierTrigger = systemEggScenario[Liste].NumeroPremierTrigger;
		NumeroDernierTrigger = systemEggScenario[Liste].NumeroDernierTrigger +1;
		
		// With 3 entries Liste goes 0, 1, 2, 0; with a count of 0 or less it is always reset to 0.
		if (Liste < (Nombre_Elements_Dans_Scenario-1))
			Liste++;
		else
			Liste = 0;
			
		// Example: an entry with first 2 and last 5 gives Range(2, 6), so random2 is 2, 3, 4 or 5;
		// a value outside 0..8 spawns nothing, while Liste has still advanced.
		random2 = UnityEngine.Random.Range(NumeroPremierTrigger,NumeroDernierTrigger);
		
		// In this spawner 0 and 1 both use Trigger01, and n from 2 to 8 uses Trigger0n; Trigger09
		// is never chosen here.
		if (random2 == 0)
		{
			Instantiate (Stars,new Vector3(Trigger01.transform.position.x+1000,Trigger01.transform.position.y,Trigger01.transform.position.z), Quaternion.identity);
			// The egg appears 1000 units to the right of the trigger and is repositioned 0.1 s
			// later; the chosen number is saved in TriggerOeufEnCours.
			Invoke("WaitReplaceOeuf",0.1f);
			PlayerPrefs.SetInt("TriggerOeufEnCours",random2);
		}
		if (random2 == 1)
		{
			Instantiate (Stars,new Vector3(Trigger01.transform.position.x+1000,Trigger01.transform.position.y,Trigger01.transform.position.z), Quaternion.identity);
			Invoke("WaitReplaceOeuf",0.1f);
			PlayerPrefs.SetInt("TriggerOeufEnCours",random2);
		}
		if (random2 == 2)
		{
			Instantiate (Stars,new Vector3(Trigger02.transform.position.x+1000,Trigger02.transform.position.y,Trigger02.transform.position.z), Quaternion.identity);
			Invoke("WaitReplaceOeuf",0.1f);
			PlayerPrefs.SetInt("TriggerOeufEnCours",random2);
		}
		if (random2 == 3)
		{
			Instantiate (Stars,new Vector3(Trigger03.transform.position.x+1000,Trigger03.transform.position.y,Trigger03.transform.position.z), Quaternion.identity);
			Invoke("WaitReplaceOeuf",0.1f);
			PlayerPrefs.SetInt("TriggerOeufEnCours",random2);
		}
		if (random2 == 4)
		{
			Instantiate (Stars,new Vector3(Trigger04.transform.position.x+1000,Trigger04.transform.position.y,Trigger04.transform.position.z), Quaternion.identity);
			Invoke("WaitReplaceOeuf",0.1f);
			PlayerPrefs.SetInt("TriggerOeufEnCours",random2);
		}
		if (random2 == 5)
		{
			Instantiate (Stars,new Vector3(Trigger05.transform.position.x+1000,Trigger05.transform.position.y,Trigger05.transform.position.z), Quaternion.identity);
			Invoke("WaitReplaceOeuf",0.1f);
			PlayerPrefs.SetInt("TriggerOeufEnCours",random2);
		}
		if (random2 == 6)
		{
			Instantiate (Stars,new Vector3(Trigger06.transform.position.x+1000,Trigger06.transform.position.y,Trigger06.transform.position.z), Quaternion.identity);
			Invoke("WaitReplaceOeuf",0.1f);
			PlayerPrefs.SetInt("TriggerOeufEnCours",random2);
		}
		if (random2 == 7)
		{
			Instantiate (Stars,new Vector3(Trigger07.transform.position.x+1000,Trigger07.transform.position.y,Trigger07.transform.position.z), Quaternion.identity);
			Invoke("WaitReplaceOeuf",0.1f);
			PlayerPrefs.SetInt("TriggerOeufEnCours",random2);
		}
		if (random2 == 8)
		{
			Instantiate (Stars,new Vector3(Trigger08.transform.position.x+1000,Trigger08.transform.position.y,Trigger08.transform.position.z), Quaternion.identity);
			Invoke("WaitReplaceOeuf",0.1f);
			PlayerPrefs.SetInt("TriggerOeufEnCours",random2);
		}
		}
	}

	
	public virtual void WaitReplaceOeuf ()
	{
	// Requires an object with exactly this name; GameObject.Find returns null otherwise and the
	// next line throws. Its local position becomes zero, so it is placed relative to its parent,
	// or at the world origin if it has none.
	objOeuf = GameObject.Find("Starss(Clone)");
	objOeuf.transform.localPosition = Vector3.zero;
	}

	
	/// <summary>
	/// Same scenario cycle as InstantiateStars, but with no egg-count limit, and the numbering is
	/// shifted so that 0..8 map to Trigger01..Trigger09.
	/// </summary>
	public virtual void InstantiateStarsQdOnSeFaitToucher ()
	{
		NumeroPremierTrigger = systemEggScenario[Liste].NumeroPremierTrigger;
		NumeroDernierTrigger = systemEggScenario[Liste].NumeroDernierTrigger +1;
		
		if (Liste < (Nombre_Elements_Dans_Scenario-1))
			Liste++;
		else
			Liste = 0;
			
		random2 = UnityEngine.Random.Range(NumeroPremierTrigger,NumeroDernierTrigger);
		
		// Example: random2 = 3 here uses Trigger04, whereas in InstantiateStars it uses Trigger03.
		if (random2 == 0)
		{
			Instantiate (Stars,new Vector3(Trigger01.transform.position.x+1000,Trigger01.transform.position.y,Trigger01.transform.position.z), Quaternion.identity);
			Invoke("WaitReplaceOeuf",0.1f);
			PlayerPrefs.SetInt("TriggerOeufEnCours",random2);
		}
		if (random2 == 1)
		{
			Instantiate (Stars,new Vector3(Trigger02.transform.position.x+1000,Trigger02.transform.position.y,Trigger02.transform.position.z), Quaternion.identity);
			Invoke("WaitReplaceOeuf",0.1f);
			PlayerPrefs.SetInt("TriggerOeufEnCours",random2);
		}
		if (random2 == 2)
		{
			Instantiate (Stars,new Vector3(Trigger03.transform.position.x+1000,Trigger03.transform.position.y,Trigger03.transform.position.z), Quaternion.identity);
			Invoke("WaitReplaceOeuf",0.1f);
			PlayerPrefs.SetInt("TriggerOeufEnCours",random2);
		}
		if (random2 == 3)
		{
			Instantiate (Stars,new Vector3(Trigger04.transform.position.x+1000,Trigger04.transform.position.y,Trigger04.transform.position.z), Quaternion.identity);
			Invoke("WaitReplaceOeuf",0.1f);
			PlayerPrefs.SetInt("TriggerOeufEnCours",random2);
		}
		if (random2 == 4)
		{
			Instantiate (Stars,new Vector3(Trigger05.transform.position.x+1000,Trigger05.transform.position.y,Trigger05.transform.position.z), Quaternion.identity);
			Invoke("WaitReplaceOeuf",0.1f);
			PlayerPrefs.SetInt("TriggerOeufEnCours",random2);
		}
		if (random2 == 5)
		{
			Instantiate (Stars,new Vector3(Trigger06.transform.position.x+1000,Trigger06.transform.position.y,Trigger06.transform.position.z), Quaternion.identity);
			Invoke("WaitReplaceOeuf",0.1f);
			PlayerPrefs.SetInt("TriggerOeufEnCours",random2);
		}
		if (random2 == 6)
		{
			Instantiate (Stars,new Vector3(Trigger07.transform.position.x+1000,Trigger07.transform.position.y,Trigger07.transform.position.z), Quaternion.identity);
			Invoke("WaitReplaceOeuf",0.1f);
			PlayerPrefs.SetInt("TriggerOeufEnCours",random2);
		}
		if (random2 == 7)
		{
			Instantiate (Stars,new Vector3(Trigger08.transform.position.x+1000,Trigger08.transform.position.y,Trigger08.transform.position.z), Quaternion.identity);
			Invoke("WaitReplaceOeuf",0.1f);
			PlayerPrefs.SetInt("TriggerOeufEnCours",random2);
		}
		if (random2 == 8)
		{
			Instantiate (Stars,new Vector3(Trigger09.transform.position.x+1000,Trigger09.transform.position.y,Trigger09.transform.position.z), Quaternion.identity);
			Invoke("WaitReplaceOeuf",0.1f);
			PlayerPrefs.SetInt("TriggerOeufEnCours",random2);
		}		
	}
	
	public virtual IEnumerator YouWin()
	{
			
				
		// Petite Modif
		if (objHurry)
		{
			// Hides the HurryUp clone if one was recorded; the lookup by name must succeed or the
			// renderer access throws.
			objHurry = GameObject.Find("HurryUp(Clone)");
			objHurry.renderer.enabled = false;
		}
		
			
		// Marks the level as won, stops the timer and asks it to send the remaining time, then
		// clears the eggs.
		PlayerPrefs.SetFloat("On_A_Gagner_Un_Niveau",1);
		// On arrete la memoire du temps du joueur
		objTimer.SendMessage("StopTimer");
		
		// On envoi la valeur du temps restant
		objTimer.SendMessage("TempsRestant");
		
		// On détruit tous les objets qui ne servent plus a rien histoire de pas trop ramé
		// Remaining eggs are destroyed before the 0.2 s wait, while the last collected egg can
		// still be counted during that wait.
		GameObject[] oeufs = GameObject.FindGameObjectsWithTag("Oeufs");
		foreach (GameObject oeuf in oeufs) Destroy(oeuf);
		
		// Laisser le temps de récupérer le dernier Oeuf
		yield return new WaitForSeconds(0.2f);
		
		// Affichage Ecran fin de niveau
		Instantiate(Resources.Load("Score/MenuScore"));
	
		// Tutorial levels keep the player where it is; otherwise InitPlayerPos runs, and in both
		// cases the player is stopped and its script disabled.
		if (!Tuto)
		{
			(Player.GetComponent(typeof(scriptPlayer)) as scriptPlayer).InitPlayerPos();
		}
		(Player.GetComponent(typeof(scriptPlayer)) as scriptPlayer).speed = 0;

		(Player.GetComponent(typeof(scriptPlayer)) as scriptPlayer).enabled = false;
	}
	
	public virtual IEnumerator YouLose()
	{
		// Petite Modif
		if (objHurry)
		{
			objHurry = GameObject.Find("HurryUp(Clone)");
			objHurry.renderer.enabled = false;
		}
		
		// When the stored flag is nonzero, nothing past the hurry-up hiding runs: no timer stop,
		// no lose menu, and the player stays active.
		if (PlayerPrefs.GetFloat("LeTempsEstPasPrisEnCompte") == 0)
		{
	
		PlayerPrefs.SetFloat("On_A_Gagner_Un_Niveau",0);
	
		// On arrete la memoire du temps du joueur
		objTimer.SendMessage("StopTimer");
		
		// Laisser le temps de récupérer le dernier Oeuf
		yield return new WaitForSeconds(0.2f);
		
		// Unlike YouWin, the eggs are kept and no remaining time is sent before the lose menu
		// loads.
		Instantiate(Resources.Load("Score/MenuScoreYouLose"));
		
		if (!Tuto)
		{
			(Player.GetComponent(typeof(scriptPlayer)) as scriptPlayer).InitPlayerPos();
		}
		(Player.GetComponent(typeof(scriptPlayer)) as scriptPlayer).speed = 0;
		(Player.GetComponent(typeof(scriptPlayer)) as scriptPlayer).enabled = false;
		}
	}
}
