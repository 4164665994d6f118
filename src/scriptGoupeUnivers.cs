/*
 * Runs a screen that reads saved settings and scores from PlayerPrefs, moves purchase-related
 * buttons, shows the marker for the stored difficulty, optionally checks the music, removes a
 * curtain object and totals best scores into TotalPoints. Each frame it repeats the button moves
 * and listens for Escape on Android or "t" on any platform. A key press either spawns a prefab
 * from Resources and destroys a named object, or moves a quit-confirmation object into view.
 * UneFoisSeulement lets only one press act until Remise_A_Zero_UneFoisSeulement sets it back to
 * true.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class scriptGoupeUnivers : MonoBehaviour {
	

	public float TotalPoints ;
	public int numeroPremierNiveauUnivers;
	public int numeroDernierNiveauUnivers;
	public bool CalculScoreTotal ;
	public GameObject objSceneManager  ;
	
	public bool DestructionRideau ;
	public GameObject objrideau ;

	public bool MainMenu  ;
	public GameObject Dessin  ;
	
	public GameObject objModeNormal  ;
	public GameObject objModeSpicy  ;
	
	public GameObject ObjGestionGlobale  ;
	public bool VerifMusic  = true ;
	

	public GameObject ObjOtherGame  ;
	public GameObject ObjGameCenter  ;
	public GameObject ObjUnlockFullVersion  ;


//	ANDROID :

	public bool UneFoisSeulement = true ;


	public string scene_a_charger  ;
	public string scene_a_detruire  ;
	


	public bool RetourMenuPrecedent  ;
	public bool Quit_Game_AreYouSure  ;
	public GameObject Obj_Quit_GAme ;






	/// <summary>
	/// When the "MerciPourAvoirAcheteLeJeu" string equals "Achete", two buttons get fixed x
	/// positions and the unlock button is moved to y = 1000; unassigned objects are skipped. Update
	/// repeats this every frame, so a purchase saved later also shows.
	/// </summary>
	void Awake(){
		if(PlayerPrefs.GetString("MerciPourAvoirAcheteLeJeu") == "Achete" ){
			if(ObjOtherGame != null){
				Vector3 v  = ObjOtherGame.transform.localPosition;
				v.x = 7.931396f;
				ObjOtherGame.transform.localPosition = v;
			}
			if(ObjGameCenter != null){
				Vector3 v  = ObjGameCenter.transform.localPosition;
				v.x = 44.36444f;
				ObjGameCenter.transform.localPosition = v;
			}
			if(ObjUnlockFullVersion != null){
				Vector3 v  = ObjUnlockFullVersion.transform.localPosition;
				v.y = 1000;
				ObjUnlockFullVersion.transform.localPosition = v;
			}
		}
		
	}



	// Use this for initialization
	void  Start (){
		// The coroutine runs 0.05 s later, after Start has finished, and plays the drawing's
		// animation for the stored difficulty.
		StartCoroutine(Wait2());	

		// When VerifMusic is true, the scene must contain an object named "S_GestionMusicMP" with
		// a scriptAudioGestionMusiqueMP component.
		if(VerifMusic == true){
			ObjGestionGlobale = GameObject.Find("S_GestionMusicMP");
			ObjGestionGlobale.GetComponent<scriptAudioGestionMusiqueMP>().VerifierQueMusicMPJoue();
		}
		// Difficulty 0 shows the normal marker and 1 the spicy one; any other value shows neither.
		if(objModeNormal  &&  PlayerPrefs.GetInt ("ModeDifficulte" )==0  )
			objModeNormal.renderer.enabled = true ;
		if(objModeSpicy  &&  PlayerPrefs.GetInt ("ModeDifficulte" )==1  )
			objModeSpicy.renderer.enabled = true ;
		
		
		objSceneManager = GameObject.Find("SceneManager");
		
		
		if(DestructionRideau == true  ) StartCoroutine(Wait()) ;
		
		if(CalculScoreTotal == true  ){
			TotalPoints =0;
			
			for(int i=numeroPremierNiveauUnivers; i<=numeroDernierNiveauUnivers; i++  ){
				// Sums best scores for levels numeroPremierNiveauUnivers through
				// numeroDernierNiveauUnivers inclusive; e.g. 3 to 5 reads
				// "BestScore_Level_03(Clone)", "BestScore_Level_04(Clone)" and
				// "BestScore_Level_05(Clone)"; ten and more read "Level_10" and so on. A missing key
				// adds 0, and if the first number exceeds the last only the bonus levels count.
				TotalPoints = TotalPoints + PlayerPrefs.GetFloat( ("BestScore_"+"Level_"+i.ToString("00")+"(Clone)" )  );
			}
			
			// The six bonus-level scores are added whatever level range is set.
			TotalPoints = TotalPoints + PlayerPrefs.GetFloat("BestScore_NiveauBonusUnivers01(Clone)");
			TotalPoints = TotalPoints + PlayerPrefs.GetFloat("BestScore_NiveauBonusUnivers02(Clone)");
			TotalPoints = TotalPoints + PlayerPrefs.GetFloat("BestScore_NiveauBonusUnivers03(Clone)");
			TotalPoints = TotalPoints + PlayerPrefs.GetFloat("BestScore_NiveauBonusUnivers04(Clone)");
			TotalPoints = TotalPoints + PlayerPrefs.GetFloat("BestScore_NiveauBonusUnivers05(Clone)");
			TotalPoints = TotalPoints + PlayerPrefs.GetFloat("BestScore_NiveauBonusUnivers06(Clone)");
		}
		
		// These bonus and malus values are set back to zero each time this component starts.
		PlayerPrefs.SetInt ("BonusAjoutTemps" , 0  );
		PlayerPrefs.SetInt ("JumpPlayerPlusUn" , 0  );
		PlayerPrefs.SetInt ("BonusMoinsOeufs" , 0  );
		PlayerPrefs.SetFloat  ("Malus" , 0  );
		
		

		
	}
	
	
	
	// Update is called once per frame
	void Update () {
		
		
		
		if(PlayerPrefs.GetString("MerciPourAvoirAcheteLeJeu") == "Achete" ){
			if(ObjOtherGame != null){
				Vector3 v  = ObjOtherGame.transform.localPosition;
				v.x = 7.931396f;
				ObjOtherGame.transform.localPosition = v;
			}
			if(ObjGameCenter != null){
				Vector3 v  = ObjGameCenter.transform.localPosition;
				v.x = 44.36444f;
				ObjGameCenter.transform.localPosition = v;
			}
			if(ObjUnlockFullVersion != null){
				Vector3 v  = ObjUnlockFullVersion.transform.localPosition;
				v.y = 1000;
				ObjUnlockFullVersion.transform.localPosition = v;
			}
		}
		
		
		
		
		
		
		if( Application.platform == RuntimePlatform.Android  ){
			// GetKeyUp fires once on release. Clearing UneFoisSeulement first blocks later presses
			// until Remise_A_Zero_UneFoisSeulement is called. If neither RetourMenuPrecedent nor
			// Quit_Game_AreYouSure is set, the press is used up with no effect.
			if( Input.GetKeyUp(KeyCode.Escape) && UneFoisSeulement == true  ){
				
				UneFoisSeulement = false ;
				
				if(RetourMenuPrecedent == true  ){
					PlayerPrefs.SetInt("Unique", 0  );
					// scene_a_charger names a prefab under a Resources folder; it is created
					// before the object named scene_a_detruire is destroyed.
					Object.Instantiate(Resources.Load(scene_a_charger ));
					Destroy(  GameObject.Find(scene_a_detruire )  );
					
				} // if retour menu precedent
				else if(Quit_Game_AreYouSure == true ){
					
					Debug.Log("Quit_Game_AreYouSure");
					
					PlayerPrefs.SetInt("Unique", 0  );
					Obj_Quit_GAme.transform.localPosition = new Vector3(  0,0, -55.4854f) ; 
					// affichage de choix Quit ou stay quitte game ;
				}
				
				
			}// fin if keycode
		}// fin if Android
		
		
		
		
		
		
		
		
		
		
		
		
		// Works like the Android branch but on every platform; both branches share
		// UneFoisSeulement, so only one press between resets is handled.
		if( Input.GetKeyUp("t")  && UneFoisSeulement == true  ){
			
			UneFoisSeulement = false ;
			
			if(RetourMenuPrecedent == true  ){
				PlayerPrefs.SetInt("Unique", 0  );
				Object.Instantiate(Resources.Load(scene_a_charger ));
				Destroy(  GameObject.Find(scene_a_detruire )  );
				
			} // if retour menu precedent
			else if(Quit_Game_AreYouSure == true ){
				
				Debug.Log("Quit_Game_AreYouSure");
				
				PlayerPrefs.SetInt("Unique", 0  );
				Obj_Quit_GAme.transform.localPosition = new Vector3(  0,0, -55.4854f) ; 
				// affichage de choix Quit ou stay quitte game ;
			}
			
			
			
		}// fin if keycode
		
		
		
		
		
		
		
		
		
		
	}// fin update

	
	public void Remise_A_Zero_UneFoisSeulement (){
		UneFoisSeulement = true ;
	}
	
	
	
	

	/// <summary>
	/// Finds the curtain by its clone name, waits 0.2 s, then calls detruirRideau on its aa
	/// component; nothing happens if no curtain was found.
	/// </summary>
	IEnumerator Wait () {
		objrideau = GameObject.Find("Rideau(Clone)");
		yield return new WaitForSeconds(0.2f);
		
		if(objrideau)objrideau.GetComponent<aa>().detruirRideau() ;
	}
	
	
	IEnumerator Wait2 () {
		
		yield return new WaitForSeconds(0.05f);
		
		// Sends a different animation message by name for difficulty 0 or 1; other values send
		// none.
		if(PlayerPrefs.GetInt ("ModeDifficulte" )==0 && Dessin != null ) Dessin.SendMessage("PlayAnimPili");
		if(PlayerPrefs.GetInt ("ModeDifficulte" )==1 && Dessin != null  ) Dessin.SendMessage("PlayAnimPiliOnFire");
	}
	
}
