/*
 * Picks which Pili animation to play from the saved current level name and difficulty, then sends
 * that message to the components on its own GameObject. Change runs once, 0.05 s after Start.
 */
using UnityEngine;

public class C_ChangePili_Menu : MonoBehaviour {

	// Use this for initialization
	void Start () {
		Invoke("Change",0.05f);
	}

	void Change(){
		//déguisement de Pili en Chat dans les niveaux bonus
		if( ( PlayerPrefs.GetString("NiveauEnCours") == "NiveauBonusUnivers01(Clone)" )
		   ||
		   ( PlayerPrefs.GetString("NiveauEnCours") == "NiveauBonusUnivers02(Clone)" )
		   ||
		   ( PlayerPrefs.GetString("NiveauEnCours") == "NiveauBonusUnivers03(Clone)" )
		   ||
		   ( PlayerPrefs.GetString("NiveauEnCours") == "NiveauBonusUnivers04(Clone)" )
		   ||
		   ( PlayerPrefs.GetString("NiveauEnCours") == "NiveauBonusUnivers05(Clone)" )
		   ||
		   ( PlayerPrefs.GetString("NiveauEnCours") == "NiveauBonusUnivers06(Clone)" )
		  ){
			SendMessage("PlayAnimPiliCat");

		} else {
			// Any ModeDifficulte other than 0 or 1 matches neither test, so no message is sent and
			// no animation starts.
			if (PlayerPrefs.GetInt("ModeDifficulte") == 0){	
				SendMessage("PlayAnimPili");
			}
			
			if (PlayerPrefs.GetInt("ModeDifficulte") == 1){	
				SendMessage("PlayAnimPiliOnFire");
			}
		}
	}
}
