// Stand-in for the AdBuddiz ad plug-in (on "AdBuddiz") and the ad-question screen manager (on
// "GameAds"): no ad is shown, each call is written to the host's log.
using UnityEngine;

public class AdBuddizStandIn : MonoBehaviour
{
	void ShowAdBud() { Host.Log.Add("AdBuddiz: ShowAdBud"); }

	void ShowAdBuddiz(string placement) { Host.Log.Add("AdBuddiz: ShowAdBuddiz " + placement); }
}

public class GameAdsStandIn : MonoBehaviour
{
	void Supprimer_Ecran_Question_Pub(bool pubVue) { Host.Log.Add("GameAds: Supprimer_Ecran_Question_Pub " + pubVue); }
}
