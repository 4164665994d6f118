using UnityEngine;

/// <summary>
/// Start clears the three bonus flags in PlayerPrefs, so each level begins with none active.
/// </summary>
public class C_Bouton_Aide_Niveau : MonoBehaviour {

	// Use this for initialization
	void Start () {
		//Remet PlayerPrefs BonusMoinsOeufs à 0 quand apparait le level
		PlayerPrefs.SetInt("BonusMoinsOeufs", 0);
		//Remet PlayerPrefs BonusAjoutTemps à 0 quand apparait le level
		PlayerPrefs.SetInt("BonusAjoutTemps", 0);
		//Remet PlayerPrefs JumpPlayerPlusUn à 0 quand apparait le level
		PlayerPrefs.SetInt("JumpPlayerPlusUn", 0);
	}
	// Update is called once per frame
	void Update () {
	}
}
