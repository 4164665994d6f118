// Stand-in for the in-app billing plug-in (on "ui" for a purchase, on "GUIi" for a restore): it
// answers unpaid, so nothing is bought or restored and no preference changes; each call is
// written to the host's log.
using UnityEngine;

public class BillingStandIn : MonoBehaviour
{
	void AchatJeuComplet() { Host.Log.Add("billing: AchatJeuComplet (unpaid)"); }

	void RestoreAchat() { Host.Log.Add("billing: RestoreAchat (unpaid)"); }
}
