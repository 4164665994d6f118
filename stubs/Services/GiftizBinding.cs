// Stand-in for the Giftiz rewards plug-in: missionComplete() is written to the host's log.
using UnityEngine;

public static class GiftizBinding
{
	public static void missionComplete() { Host.Log.Add("Giftiz: missionComplete"); }
}
