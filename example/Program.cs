using System;
using System.Linq;
using UnityEngine;

// The start: resets the stand-in host, builds one level from the game's scripts, plays a run
// (walk to the eggs and catch them, carry them to the chicken) and prints what the game did.
public static class Program
{
	public static int Main()
	{
		Host.Reset();
		Level level = Level.Build();
		scriptPlayer player = level.Player;
		Host.Run(0.5f);
		Console.WriteLine("level " + PlayerPrefs.GetString("NiveauEnCours") + ": " + level.EggsLeft.score + " eggs to bring, " + level.Timer.score + " s on the timer");

		int caught = 0, delivered = 0;
		for (int round = 0; round < 10 && PlayerPrefs.GetFloat("On_A_Gagner_Un_Niveau") == 0; round++)
		{
			// Walk to the eggs at the origin and wait there until three are carried.
			Walk(player, player.transform.position.x < 0 ? "right" : "left", () => Mathf.Abs(player.transform.position.x) < 2);
			for (int i = 0; i < 100 && PlayerPrefs.GetInt("CompteurOeufEnCours") < 3; i++) Host.Frame();
			caught += PlayerPrefs.GetInt("CompteurOeufEnCours");
			Console.WriteLine("caught eggs: carrying " + PlayerPrefs.GetInt("CompteurOeufEnCours") + ", collected " + PlayerPrefs.GetInt("CompteurOeufRecolte"));
			int carrying = PlayerPrefs.GetInt("CompteurOeufEnCours");
			Walk(player, "right", () => PlayerPrefs.GetInt("CompteurOeufEnCours") == 0 || player.transform.position.x > 110);
			delivered += carrying - PlayerPrefs.GetInt("CompteurOeufEnCours");
			Host.Run(0.1f);
			Console.WriteLine("delivered to the chicken: " + delivered + " eggs, " + PlayerPrefs.GetFloat("NombrePointsOeufs") + " points for eggs, " + level.EggsLeft.score + " left");
		}
		Host.Run(3f);

		GameObject results = GameObject.Find("MenuScore(Clone)");
		Console.WriteLine(PlayerPrefs.GetFloat("On_A_Gagner_Un_Niveau") == 1 ? "won" : "not won");
		Console.WriteLine("time left: " + PlayerPrefs.GetFloat("TimeRestantDuNiveauEnCours") / 100 + " s");
		Console.WriteLine("results screen: " + (results != null ? "shown" : "missing") + ", total " + PlayerPrefs.GetFloat("ScoreTotalDuNiveauEnCOurs")
			+ ", stars " + PlayerPrefs.GetFloat("EtoileTotalDuNiveauEnCOurs") + " against " + PlayerPrefs.GetFloat("ScoreRefDuNiveauEnCours"));
		foreach (string error in Host.Errors) Console.WriteLine("error: " + error);
		return Host.Errors.Count == 0 ? 0 : 1;
	}

	static void Walk(scriptPlayer player, string key, Func<bool> until)
	{
		Host.Press(key);
		for (int i = 0; i < 500 && !until(); i++) Host.Frame();
		Host.Release(key);
		Host.Frame();
	}
}
