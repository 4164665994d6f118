/*
 * On level 18, unless the purchase key holds Achete, stops the HerseHerse animation, removes the
 * projectile spawn point and spawns the in-game store promo from Resources.
 */
using UnityEngine;

public class scriptPromoLevelDixHuit : MonoBehaviour {

	public GameObject instance;
	
	public GameObject Herse;
	public GameObject Bullet;
	
	

	// Use this for initialization
	void Start () {
		
		
		if(PlayerPrefs.GetString("NiveauEnCours") == "Level_18(Clone)" && PlayerPrefs.GetString("MerciPourAvoirAcheteLeJeu") != "Achete")
		{
				
				Herse = GameObject.Find ("HerseHerse");		
	            Herse.animation.Stop();
				Bullet = GameObject.Find("EPointDeDepartProjectile");
				Destroy(Bullet);
				instance = Instantiate(Resources.Load("Score/Store_InGame_Promo")) as GameObject;
				
		}
	}
}
