/*
 * Checks the score row, the curtain and the menu counters through PlayerPrefs. Prefs seeds
 * Level_05's results with a reference score of 3000, and the helpers build the row and the
 * counters with Make. After the Host runs, the tests read committed texts, star renderers and
 * saved keys. The row writes the run's total and stars to the ScoreTotal and EtoileTotal keys. The
 * curtain's closing message copies them into the mode's best keys after a win, so the tests that
 * chain them run the row first.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The results screen, its stars and the bests saved by the curtain; the menu counters.
public class ResultsTests : Play
{
	/// <summary>
	/// A positive best is written under BestScore_ for mode 0 and BestScore_Spicy_ for mode 1; a
	/// mode 2 best would land under the plain key.
	/// </summary>
	static void Prefs(int mode, float coins, float time, float items, float eggs, float malus, float best = 0)
	{
		PlayerPrefs.SetString("NiveauEnCours", "Level_05(Clone)");
		PlayerPrefs.SetInt("ModeDifficulte", mode);
		PlayerPrefs.SetFloat("ScoreRefDuNiveauEnCours", 3000);
		PlayerPrefs.SetFloat("ScoreCoinsDuNiveauEnCours", coins);
		PlayerPrefs.SetFloat("TimeRestantDuNiveauEnCours", time);
		PlayerPrefs.SetFloat("ItemRecupereDuNiveauEnCours", items);
		PlayerPrefs.SetFloat("NombrePointsOeufs", eggs);
		PlayerPrefs.SetFloat("Malus", malus);
		if (best > 0) PlayerPrefs.SetFloat((mode == 1 ? "BestScore_Spicy_" : "BestScore_") + "Level_05(Clone)", best);
	}

	// The score row of the results screen: text, gauge and three stars under one parent.
	static scriptScoreMenuScore Score(Transform parent, bool totalOnly = false)
	{
		// In total-only mode the gauge sound and the three star flags are off. The gauge starts at
		// x scale 0.1 and the star renderers start off, so any lit star was lit by the row itself.
		var s = Make<scriptScoreMenuScore>("Score", typeof(tk2dTextMesh), typeof(AudioSource));
		s.transform.parent = parent;
		s.AfficheScoreUniquemement = totalOnly;
		s.SonJauge = s.One = s.Two = s.Three = !totalOnly;
		s.Star_Score = new AudioClip("Star");
		s.Jauge = Make("Jauge");
		s.Jauge.transform.localScale = new Vector3(0.1f, 1, 1);
		GameObject[] stars = new[] { 1, 2, 3 }.Select(i => Make("Star_0" + i, typeof(Renderer), typeof(Animation))).ToArray();
		foreach (GameObject g in stars) g.renderer.enabled = false;
		s.Star_01 = stars[0]; s.Star_02 = stars[1]; s.Star_03 = stars[2];
		return s;
	}

	static bool[] Shown(scriptScoreMenuScore s) { return new[] { s.Star_01, s.Star_02, s.Star_03 }.Select(g => g.renderer.enabled).ToArray(); }

	[Fact]
	public void AWonLevelShowsItsTotalAndStarsAndTheCurtainSavesTheBestAndReloadsTheLevel()
	{
		Prefs(0, 1200, 900, 500, 1500, 2000);
		// Marks the run as won; without this the curtain saves no best (see
		// TheCurtainSavesTheHigherBestAfterAWin).
		PlayerPrefs.SetFloat("On_A_Gagner_Un_Niveau", 1);
		PlayerPrefs.SetString("PrefabNiveauEnCours", "Levels/Prefab/Level_05");
		Host.Prefab(Make("Level_05"), "Levels/Prefab/Level_05");
		GameObject level = Make("Level_05(Clone)");
		var player = Make<scriptPlayer>("Player");
		player.enabled = false;
		var music = Make<AudioSource>("CameraMainCamera");
		music.Play();
		GameObject menu = Make("MenuScore", typeof(AudioSource), typeof(srciptGuiLevelScore));
		menu.GetComponent<srciptGuiLevelScore>().MenuScore = true;
		Score(menu.transform);
		Host.Prefab(menu, "Score/MenuScore");
		GameObject curtain = Make("Rideau");
		Make<scriptRideau>("DecorFond").transform.parent = curtain.transform;
		Host.Prefab(curtain, "Rideau");

		Object.Instantiate(Resources.Load("Score/MenuScore"));
		Host.Run(2);
		var score = GameObject.Find("MenuScore(Clone)/Score").GetComponent<scriptScoreMenuScore>();
		Assert.Equal("1700\n\n1500\n\n900\n\n-2000", score.GetComponent<tk2dTextMesh>().committed);
		Assert.Equal(new[] { true, true, false }, Shown(score));
		Assert.False(music.isPlaying);
		Assert.Equal(2100, PlayerPrefs.GetFloat("ScoreTotalDuNiveauEnCOurs"));
		Assert.Equal(2, PlayerPrefs.GetFloat("EtoileTotalDuNiveauEnCOurs"));

		// The closing message saves the bests and replaces the level object with a new instance of
		// the PrefabNiveauEnCours prefab. It also removes the results menu and moves the player to
		// (0, −70, 0).
		Object.Instantiate(Resources.Load("Rideau"));
		GameObject.Find("DecorFond").SendMessage("RideauFermetureTermine");
		Host.Run(0.5f);
		Assert.Equal(2100, PlayerPrefs.GetFloat("BestScore_Level_05(Clone)"));
		Assert.Equal(2, PlayerPrefs.GetFloat("BestEtoile_Level_05(Clone)"));
		// Unity's overloaded == reports the destroyed object as null.
		Assert.True(level == null);
		Assert.NotNull(GameObject.Find("Level_05(Clone)"));
		Assert.Null(GameObject.Find("MenuScore(Clone)"));
		Assert.Equal(new Vector3(0, -70, 0), player.transform.position);
		Assert.Empty(Host.Errors);
	}

	// Stars by thirds of the reference, written only when the total beats the mode's best, else cleared to 0.
	[Theory]
	[InlineData(0, 999, 0, 0)]
	[InlineData(0, 1000, 0, 1)]
	[InlineData(0, 1999, 0, 1)]
	[InlineData(0, 2000, 0, 2)]
	[InlineData(0, 2999, 0, 2)]
	[InlineData(0, 3000, 0, 3)]
	[InlineData(0, 3000, 3000, 0)]
	[InlineData(1, 2000, 1500, 2)]
	[InlineData(1, 3000, 3500, 0)]
	[InlineData(2, 3000, 0, 0)]
	public void StarsFollowTheThirdsOfTheReferenceWhenTheBestIsBeaten(int mode, float total, float best, int stars)
	{
		// Coins are total + 400 and the malus is 400, so the row's total equals the total
		// argument. A total equal to the best (3000 vs 3000) or below it (3000 vs 3500) gives 0
		// stars. In mode 2, even 3000 with no best gives 0.
		Prefs(mode, total + 400, 0, 0, 0, 400, best);
		// Preset to 9 so that a 0 after the frame proves the row overwrote it.
		PlayerPrefs.SetFloat("EtoileTotalDuNiveauEnCOurs", 9);
		Score(null);
		Host.Frame();
		string key = "BestEtoile_" + new[] { "", "Spicy_", "UltraSpicy_" }[mode] + "Level_05(Clone)";
		Assert.Equal(stars, PlayerPrefs.GetFloat("EtoileTotalDuNiveauEnCOurs"));
		Assert.Equal(stars, PlayerPrefs.GetFloat(key));
		Assert.Equal(total, PlayerPrefs.GetFloat("ScoreTotalDuNiveauEnCOurs"));
	}

	// The rows count up to coins with items, eggs, time and the malus; the gauge lights a star at
	// each third, each sound once; the total-only row shows the total or 0.
	[Theory]
	[InlineData(3500, 0, false, "3500\n\n0\n\n0\n\n0", "111", 3)]
	[InlineData(2150, 200, false, "2150\n\n0\n\n0\n\n-200", "100", 1)]
	[InlineData(2500, 400, true, "2100", "000", 0)]
	[InlineData(300, 500, true, "0", "000", 0)]
	public void TheRowsAndGaugeCountUpToTheTotal(float coins, float malus, bool totalOnly, string text, string stars, int sounds)
	{
		// In row 1, 3500 − 0 passes every third: three stars and three star sounds. In row 2, 2150
		// − 200 = 1950 lights one. Total-only rows show 2500 − 400 = 2100, and 300 − 500 shows 0
		// rather than −200, with no stars.
		Prefs(0, coins, 0, 0, 0, malus);
		scriptScoreMenuScore s = Score(null, totalOnly);
		Host.Run(3);
		Assert.Equal(text, s.GetComponent<tk2dTextMesh>().committed);
		Assert.Equal(stars, string.Concat(Shown(s).Select(b => b ? 1 : 0)));
		Assert.Equal(sounds, Host.Log.Count(l => l == "sound: Star on Score"));
		Assert.Empty(Host.Errors);
	}

	// The curtain keeps the higher best score and stars of a won level, in the mode's own keys.
	[Theory]
	[InlineData(1, 0, 2100, 2, 1800, 1, 2100, 2)]
	[InlineData(1, 0, 1500, 3, 1800, 2, 1800, 3)]
	[InlineData(0, 0, 2100, 2, 1800, 1, 1800, 1)]
	[InlineData(1, 1, 2100, 3, 1800, 2, 2100, 3)]
	[InlineData(1, 2, 2100, 2, 0, 0, 0, 0)]
	public void TheCurtainSavesTheHigherBestAfterAWin(float won, int mode, float total, float stars, float best, float bestStars, float saved, float savedStars)
	{
		string prefix = new[] { "", "Spicy_", "UltraSpicy_" }[mode];
		Prefs(mode, 0, 0, 0, 0, 0);
		// Score and stars are kept separately. 2100 over 1800 replaces both, while 1500 under 1800
		// keeps 1800 but still raises the stars from 2 to 3. With won at 0, or in mode 2, the
		// saved keys stay as they were.
		PlayerPrefs.SetFloat("On_A_Gagner_Un_Niveau", won);
		PlayerPrefs.SetFloat("ScoreTotalDuNiveauEnCOurs", total);
		PlayerPrefs.SetFloat("EtoileTotalDuNiveauEnCOurs", stars);
		PlayerPrefs.SetFloat("BestScore_" + prefix + "Level_05(Clone)", best);
		PlayerPrefs.SetFloat("BestEtoile_" + prefix + "Level_05(Clone)", bestStars);
		Make<scriptPlayer>("Player").enabled = false;
		Make<scriptRideau>("DecorFond").SendMessage("RideauFermetureTermine");
		Host.Run(0.4f);
		Assert.Equal(saved, PlayerPrefs.GetFloat("BestScore_" + prefix + "Level_05(Clone)"));
		Assert.Equal(savedStars, PlayerPrefs.GetFloat("BestEtoile_" + prefix + "Level_05(Clone)"));
	}

	// Stars are cleared with the total: a run that does not beat its best saves none of an earlier level's.
	[Fact]
	public void AWinThatDoesNotBeatTheBestKeepsTheSavedStarsAfterAnotherLevelsThreeStarWin()
	{
		Make<scriptPlayer>("Player").enabled = false;
		PlayerPrefs.SetFloat("BestScore_Level_08(Clone)", 7000);
		PlayerPrefs.SetFloat("BestEtoile_Level_08(Clone)", 1);
		// Level 7 totals 3100 against 3000 for three stars. Level 8's 5600 reaches a third of
		// 15000 for one star but does not beat 7000. Its row therefore clears the stars to 0, and
		// the curtain leaves the saved 1 rather than carrying level 7's 3.
		foreach ((string level, float reference, float total, float stars) in new[] { ("Level_07(Clone)", 3000f, 3100f, 3f), ("Level_08(Clone)", 15000f, 5600f, 1f) })
		{
			Prefs(0, total, 0, 0, 0, 0);
			PlayerPrefs.SetString("NiveauEnCours", level);
			PlayerPrefs.SetFloat("ScoreRefDuNiveauEnCours", reference);
			PlayerPrefs.SetFloat("On_A_Gagner_Un_Niveau", 1);
			Score(null);
			Host.Frame();
			Make<scriptRideau>("DecorFond").SendMessage("RideauFermetureTermine");
			Host.Run(0.4f);
			Assert.Equal(stars, PlayerPrefs.GetFloat("BestEtoile_" + level));
		}
		Assert.Equal(7000, PlayerPrefs.GetFloat("BestScore_Level_08(Clone)"));
	}

	static srciptGuiLevelScore Lose(string level)
	{
		// The lose menu does its work in the next frame, reading the level written here.
		PlayerPrefs.SetString("NiveauEnCours", level);
		var lose = Make<srciptGuiLevelScore>("MenuScoreYouLose", typeof(AudioSource));
		lose.MenuYouLose = true;
		return lose;
	}

	[Theory]
	[InlineData(false)]
	[InlineData(true)]
	public void Level18LossesCountToTwoThenBringTheStorePromoUnlessBought(bool bought)
	{
		if (bought) PlayerPrefs.SetString("MerciPourAvoirAcheteLeJeu", "Achete");
		Host.Prefab(Make("Store_InGame_Promo"), "Score/Store_InGame_Promo");
		// The loss count reads 1, 2, 2 and the promo is absent before each loss. The promo
		// therefore appears only on the third loss, when the count was already 2, and never if the
		// game is bought.
		var counts = new int[3];
		for (int loss = 0; loss < 3; loss++)
		{
			Assert.Null(GameObject.Find("Store_InGame_Promo(Clone)"));
			Lose("Level_18(Clone)");
			Host.Frame();
			counts[loss] = PlayerPrefs.GetInt("Niveau18YouLose");
		}
		Assert.Equal(new[] { 1, 2, 2 }, counts);
		Assert.Equal(bought, GameObject.Find("Store_InGame_Promo(Clone)") == null);
	}

	[Fact]
	public void ALossClearsTheBonusesAndShowsTheTutorialOverlayOnlyTheFirstTime()
	{
		PlayerPrefs.SetString("NextLevel", "L");
		PlayerPrefs.SetInt("ModeDifficulte", 1);
		// Both losses in mode 1 clear the three bonuses and the malus. The first moves the
		// tutorial object to y −18.003974, and the second leaves both offsets at 0. The plays
		// count of next level L in mode 1 ends at 1.
		var overlay = new float[2];
		for (int loss = 0; loss < 2; loss++)
		{
			foreach (string key in new[] { "BonusAjoutTemps", "JumpPlayerPlusUn", "BonusMoinsOeufs" }) PlayerPrefs.SetInt(key, 1);
			PlayerPrefs.SetFloat("Malus", 2000);
			srciptGuiLevelScore lose = Lose("Level_05(Clone)");
			lose.objTuto_01 = Make("Tuto");
			lose.objBonus_01 = Make("Bonus");
			Host.Frame();
			overlay[loss] = lose.objTuto_01.transform.localPosition.y + lose.objBonus_01.transform.localPosition.z;
			Assert.Equal(0, PlayerPrefs.GetInt("BonusAjoutTemps") + PlayerPrefs.GetInt("JumpPlayerPlusUn") + PlayerPrefs.GetInt("BonusMoinsOeufs") + PlayerPrefs.GetFloat("Malus"));
		}
		Assert.Equal(new[] { -18.003974f, 0 }, overlay);
		Assert.Equal(1, PlayerPrefs.GetInt("NiveauJoueNombreDeFoisL1"));
	}

	// A bonus level's loss shows Next and puts the help away; on an iPad the counters go too.
	[Theory]
	[InlineData(0, 0f)]
	[InlineData(1, 1000f)]
	public void ABonusLevelLossShowsNextAndTheIPadHidesTheCounters(int ipad, float y)
	{
		// With VersionIPad at 1 the four counters move to y 1000. In both rows, help goes to 1000,
		// Next to −0.0863… and the grey Next to 10, and TutoYouLose is never written.
		PlayerPrefs.SetInt("VersionIPad", ipad);
		GameObject[] counters = new[] { "01_Button", "01_ButtonUnivers", "Clock", "Egg" }.Select(n => Make(n)).ToArray();
		GameObject help = Make("GUI_Help");
		srciptGuiLevelScore lose = Lose("NiveauBonusUnivers02(Clone)");
		lose.NextButton = Make("Next");
		lose.NextButtonGris = Make("NextGris");
		Host.Frame();
		Assert.Equal(new[] { y, y, y, y }, counters.Select(c => c.transform.localPosition.y));
		Assert.Equal(new[] { 1000f, -0.08633149f, 10f }, new[] { help, lose.NextButton, lose.NextButtonGris }.Select(g => g.transform.localPosition.y));
		Assert.False(PlayerPrefs.HasKey("TutoYouLose"));
	}

	// The menu counters
	static TextMeshExample Counter(string name)
	{
		// Both egg-counter flags are off, so only the flag each test sets decides what the counter
		// shows.
		var counter = Make<TextMeshExample>(name, typeof(tk2dTextMesh));
		counter.NombreOeufsARecolterBool = counter.CompteurOeufDansScene = false;
		return counter;
	}

	static string Text(TextMeshExample counter) { return counter.GetComponent<tk2dTextMesh>().committed; }

	static TextMeshExample Best()
	{
		// A best-score counter for Level_05 with three unlit stars; Lit reads them back as a
		// string such as "110".
		TextMeshExample best = Counter("BestScore");
		best.Afficher_Best_Score_D_Un_Niveau = best.BestScore = true;
		best.NomDuNiveau = "Level_05(Clone)";
		GameObject[] stars = new[] { 1, 2, 3 }.Select(i => Make("Star_0" + i, typeof(Renderer))).ToArray();
		foreach (GameObject g in stars) g.renderer.enabled = false;
		best.Star_01 = stars[0]; best.Star_02 = stars[1]; best.Star_03 = stars[2];
		return best;
	}

	static string Lit(TextMeshExample t) { return string.Concat(new[] { t.Star_01, t.Star_02, t.Star_03 }.Select(g => g.renderer.enabled ? 1 : 0)); }

	[Fact]
	public void TheMenuShowsCompletionOver180StarsAndALevelsBestScoreWithItsStars()
	{
		// The normal 43% matches levels 1–60 at one star plus six bonus levels at three: 78 of
		// 180. The spicy 69% matches 58 levels at two, Level_Spicy_01 and Level_Spicy_02 at three,
		// and bonus 04 at three: 125 of 180. So level 61's keys and the plain spicy keys of levels
		// 1 and 2 add nothing.
		for (int i = 1; i <= 61; i++)
		{
			PlayerPrefs.SetFloat("BestEtoile_Level_" + i.ToString("00") + "(Clone)", 1);
			PlayerPrefs.SetFloat("BestEtoile_Spicy_Level_" + i.ToString("00") + "(Clone)", 2);
		}
		for (int i = 1; i <= 6; i++) PlayerPrefs.SetFloat("BestEtoile_NiveauBonusUnivers0" + i + "(Clone)", 3);
		PlayerPrefs.SetFloat("BestEtoile_Spicy_Level_Spicy_01(Clone)", 3);
		PlayerPrefs.SetFloat("BestEtoile_Spicy_Level_Spicy_02(Clone)", 3);
		PlayerPrefs.SetFloat("BestEtoile_Spicy_NiveauBonusUnivers04(Clone)", 3);
		PlayerPrefs.SetFloat("BestScore_Level_05(Clone)", 2100);
		TextMeshExample normal = Counter("Completion"), spicy = Counter("CompletionSpicy"), best = Best();
		normal.Basic = normal.CompletionBoolNormal = true;
		spicy.Basic = spicy.CompletionBoolSpicy = true;
		Host.Frame();
		Assert.Equal(new[] { "43%", "69%", "2100" }, new[] { normal, spicy, best }.Select(Text));
		// The loop set BestEtoile_Level_05 to 1, so one star lights.
		Assert.Equal("100", Lit(best));
		Assert.Empty(Host.Errors);
	}

	// The best score and stars of the mode played; "0" when unset; only whole star counts light.
	[Theory]
	[InlineData(0)]
	[InlineData(1)]
	[InlineData(2)]
	public void ALevelShowsTheBestScoreAndStarsOfTheModePlayed(int mode)
	{
		string[] prefix = { "", "Spicy_", "UltraSpicy_" };
		PlayerPrefs.SetInt("ModeDifficulte", mode);
		// The other two modes get a best score and best stars that must not show. The keys are
		// rotated so each mode sees a different pair.
		PlayerPrefs.SetFloat("BestScore_" + prefix[(mode + 1) % 3] + "Level_05(Clone)", 7777);
		PlayerPrefs.SetFloat("BestEtoile_" + prefix[(mode + 2) % 3] + "Level_05(Clone)", 3);
		string shown = "";
		// The steps are 0 (keys unset, shown as "0"), 1, 2, 3 and 2.5 stars, with a score of 1000
		// per star. At 2.5 stars, 2500 shows but no star lights.
		foreach (float stars in new[] { 0, 1, 2, 3, 2.5f })
		{
			if (stars > 0) PlayerPrefs.SetFloat("BestScore_" + prefix[mode] + "Level_05(Clone)", stars * 1000);
			if (stars > 0) PlayerPrefs.SetFloat("BestEtoile_" + prefix[mode] + "Level_05(Clone)", stars);
			TextMeshExample best = Best();
			Host.Frame();
			shown += Text(best) + " " + Lit(best) + ",";
		}
		Assert.Equal("0 000,1000 100,2000 110,3000 111,2500 000,", shown);
	}

	// Time left in seconds, egg points over 200, and "+points" over an item.
	[Theory]
	[InlineData(false, false, "23")]
	[InlineData(true, false, "7")]
	[InlineData(false, true, "+250")]
	public void TheScoreMenuShowsTimeLeftEggPointsAndItemPoints(bool eggs, bool items, string text)
	{
		// Time 2300 shows as 23 and 1400 egg points as 7, that is, divided by 100 and by 200. The
		// item counter shows its score field with a plus sign.
		PlayerPrefs.SetFloat("TimeRestantDuNiveauEnCours", 2300);
		PlayerPrefs.SetFloat("NombrePointsOeufs", 1400);
		TextMeshExample counter = Counter("Points");
		counter.TempsRestantMenuScrore = !items;
		counter.OeufsRestantMenuScrore = eggs;
		counter.PointsItems = items;
		counter.score = 250;
		Host.Frame();
		Assert.Equal(text, Text(counter));
	}
}
