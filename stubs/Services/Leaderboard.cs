// Stand-in for the Game Center / Google Play leaderboard plug-in (on "SceneManager"): it keeps the
// last score sent per mode (0 normal, 1 spicy, 2 ultra spicy), is not signed in, and writes each
// call to the host's log.
using System.Globalization;
using UnityEngine;

public class LeaderboardStandIn : MonoBehaviour
{
	/// <summary>The last score sent per mode: [0] Points, [1] PointsSpicy, [2] PointsUltraSpicy.</summary>
	public float[] scores = new float[3];

	void Send(int mode, string call, float total)
	{
		scores[mode] = total;
		Host.Log.Add("leaderboard: " + call + " " + total.ToString(CultureInfo.InvariantCulture));
	}

	void Show(string call) { Host.Log.Add("leaderboard: " + call + " (not signed in)"); }

	void Points(float total) { Send(0, "Points", total); }
	void PointsSpicy(float total) { Send(1, "PointsSpicy", total); }
	void PointsUltraSpicy(float total) { Send(2, "PointsUltraSpicy", total); }
	void ShowGC() { Show("ShowGC"); }
	void ShowGC_Spicy() { Show("ShowGC_Spicy"); }
	void ShowGC_UltraSpicy() { Show("ShowGC_UltraSpicy"); }
}
