/*
 * ThankYou moves the ThankYou and ThankYouInGame objects, when found, to fixed local positions and
 * pauses 1.5 s after each. It then destroys the in-game promo clone. If a store clone is found, it
 * destroys that too and instantiates the main menu prefab from Resources.
 */
using UnityEngine;
using System.Collections;

public class C_ThankYou : MonoBehaviour {

	public GameObject objThankYou;
	public GameObject objStore;
	public GameObject objMainMenu;
	public GameObject objThankYouInGame;
	public GameObject PromoInGame;


	IEnumerator ThankYou () {

		Debug.Log("Thank You");

		objThankYou = GameObject.Find("ThankYou");
		if (objThankYou != null){
			objThankYou.transform.localPosition = new Vector3(5.982056f, -0.65f, -82.29826f);
			yield return new WaitForSeconds(1.5f);
		}

		objThankYouInGame = GameObject.Find("ThankYouInGame");
		if (objThankYouInGame != null){
			objThankYouInGame.transform.localPosition = new Vector3(-2.000f, -4.121368f, -132f);
			yield return new WaitForSeconds(1.5f);
		}

		PromoInGame = GameObject.Find("Store_InGame_Promo(Clone)");
		if (PromoInGame != null){
			Destroy(PromoInGame);
		}




		// The menu is only loaded when a store clone exists, so without one no menu is created.
		objStore = GameObject.Find("Store(Clone)");
		if (objStore != null){
			Destroy(objStore);
			objMainMenu = Instantiate(Resources.Load("Levels/Prefab/Goupe_Main_Menu")) as GameObject;
		}



	}
}
