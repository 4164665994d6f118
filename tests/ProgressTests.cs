/*
 * Drives the level-unlock rules through PlayerPrefs. Each test seeds keys with Level, Stars or
 * Stage, builds components with Make, and advances the Host by frames or seconds. It then reads
 * the keys and object positions back. A hidden padlock or bonus lock sits at y 1000 and a shown
 * one at 0. The Plays key is built from ModeDifficulte at the moment it is read, so each test sets
 * the mode before using it.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Next levels, Bis levels and padlocks unlocked; bonus levels opened by a world's stars.
public class ProgressTests : Play
{
	/// <summary>
	/// Every unlock key is "Unlock_" + level path + mode digit and holds Open once that level is
	/// open. Next10's mode-0 key, for example, is "Unlock_Levels/Prefab/Level_10" + "0".
	/// </summary>
	const string Open = "NiveauDeverouille", Next10 = "Levels/Prefab/Level_10";

	/// <summary>
	/// Writes the three keys the Next button and the lose menu read: the level being played, its
	/// next level (always Next10 here) and the mode.
	/// </summary>
	static void Level(string level, int mode)
	{
		PlayerPrefs.SetString("NiveauEnCours", level);
		PlayerPrefs.SetString("NextLevel", Next10);
		PlayerPrefs.SetInt("ModeDifficulte", mode);
	}

	/// <summary>
	/// Gives the plays-count key of Next10 in the current mode, such as "NiveauJoueNombreDeFois" +
	/// Next10 + "1" in mode 1. Before any mode is written, GetInt returns 0, so it gives the mode-0
	/// key.
	/// </summary>
	static string Plays { get { return "NiveauJoueNombreDeFois" + Next10 + PlayerPrefs.GetInt("ModeDifficulte"); } }

	/// <summary>
	/// Makes a Next button that unlocks padlocks. The two flags are what the theories vary: the
	/// direct unlock and the win-menu flag.
	/// </summary>
	static tk2dButton Next(bool direct = false, bool win = false)
	{
		var next = Make<tk2dButton>("Next");
		next.DebloqueCadenas = true;
		next.DeblocageDirectNiveauScore = direct;
		next.MenuYouWin = win;
		return next;
	}

	/// <summary>
	/// After a frame the padlock sits at y 1000 if its level's key for the current mode holds Open,
	/// and at 0 otherwise.
	/// </summary>
	static scriptCadenas Padlock(string level)
	{
		var padlock = Make<scriptCadenas>("Cadenas");
		padlock.nomDuNiveau = level;
		return padlock;
	}

	/// <summary>
	/// The lose menu holding a Next button is registered as a prefab. It is then instantiated and
	/// destroyed four times, so each loss runs the menu's start code afresh.
	/// </summary>
	[Fact]
	public void LosingLevel9UntilItsNextLevelWasPlayedTwiceUnlocksLevel10AndTheBisLevel()
	{
		Level("Level_09(Clone)", 0);
		GameObject menu = Make("MenuScoreYouLose", typeof(AudioSource));
		menu.AddComponent<srciptGuiLevelScore>().MenuYouLose = true;
		Next().transform.parent = menu.transform;
		Host.Prefab(menu, "Score/MenuScoreYouLose");
		// The counts read 0, 1, 2, 2, so the first loss adds nothing. The check before each loss
		// shows Next10 opens only on the fourth loss, when the count was already 2.
		var plays = new int[4];
		for (int loss = 0; loss < 4; loss++)
		{
			Assert.NotEqual(Open, PlayerPrefs.GetString("Unlock_" + Next10 + "0"));
			Object.Instantiate(Resources.Load("Score/MenuScoreYouLose"));
			Host.Frame();
			plays[loss] = PlayerPrefs.GetInt(Plays);
			Object.Destroy(GameObject.Find("MenuScoreYouLose(Clone)"));
			Host.Frame();
		}
		Assert.Equal(new[] { 0, 1, 2, 2 }, plays);
		Assert.Equal(Open, PlayerPrefs.GetString("Unlock_" + Next10 + "0"));
		// Level 9's next padlock and its Bis padlock hide at 1000, while level 11's stays at 0.
		scriptCadenas[] padlocks = { Padlock(Next10), Padlock("Levels/Prefab/Level_09Bis"), Padlock("Levels/Prefab/Level_11") };
		Host.Frame();
		Assert.Equal(new[] { 1000f, 1000f, 0f }, padlocks.Select(p => p.transform.position.y));
		Assert.Empty(Host.Errors);
	}

	// Both ways in (played twice, or the win's direct unlock) open the next level and, after a
	// ninth level, its Bis level; after level 18 only a bought game does.
	[Theory]
	[InlineData("09", false, 0, false, true)]
	[InlineData("18", true, 1, false, true)]
	[InlineData("27", false, 1, false, true)]
	[InlineData("36", false, 0, false, true)]
	[InlineData("45", false, 1, false, true)]
	[InlineData("54", false, 0, false, true)]
	[InlineData("63", false, 0, false, true)]
	[InlineData("09", false, 1, true, true)]
	[InlineData("18", true, 0, true, true)]
	[InlineData("27", false, 0, true, true)]
	[InlineData("36", false, 1, true, true)]
	[InlineData("45", false, 0, true, true)]
	[InlineData("54", false, 1, true, true)]
	[InlineData("63", false, 1, true, true)]
	[InlineData("18", false, 0, false, false)]
	[InlineData("18", false, 1, true, false)]
	public void UnlocksTheNextAndBisLevel(string level, bool bought, int mode, bool direct, bool unlocked)
	{
		Level("Level_" + level + "(Clone)", mode);
		// Level 18 rows open anything only with this key set to "Achete". The last two rows leave
		// it unset, and nothing opens.
		if (bought) PlayerPrefs.SetString("MerciPourAvoirAcheteLeJeu", "Achete");
		// Without the direct unlock, the count is preset to 2, the count at which the button opens
		// the levels. With the direct unlock, the count also ends at 2, as the last assertion
		// checks.
		if (!direct) PlayerPrefs.SetInt(Plays, 2);
		Next(direct, direct);
		Host.Frame();
		// The key suffix is the row's mode, so mode 1 rows check "Unlock_Levels/Prefab/Level_10" +
		// "1".
		Assert.Equal(unlocked, PlayerPrefs.GetString("Unlock_" + Next10 + mode) == Open);
		Assert.Equal(unlocked, PlayerPrefs.GetString("Unlock_Levels/Prefab/Level_" + level + "Bis" + mode) == Open);
		Assert.Equal(2, PlayerPrefs.GetInt(Plays));
	}

	// A loss counts the next level's plays 0, 1, 2 once the first loss is past; a bonus level jumps
	// to 2 and shows the button; a win's button without the direct unlock counts nothing.
	[Theory]
	[InlineData("Level_05(Clone)", 0, 1, false, 1, 0f)]
	[InlineData("Level_05(Clone)", 1, 1, false, 2, 0f)]
	[InlineData("Level_05(Clone)", 0, 0, false, 0, 0f)]
	[InlineData("Level_05(Clone)", 0, 1, true, 0, 0f)]
	[InlineData("NiveauBonusUnivers04(Clone)", 0, 1, false, 2, -0.08633149f)]
	[InlineData("NiveauBonusUnivers04(Clone)", 1, 1, false, 1, 0f)]
	public void LossesCountThePlaysOfTheNextLevel(string level, int before, int tuto, bool win, int after, float y)
	{
		Level(level, 1);
		// Traced rows for a normal level: with tuto 1, a loss adds one (0→1, 1→2); with tuto 0 it
		// stays 0; the win button leaves 0. For the bonus level, 0 jumps to 2 and the button moves
		// to −0.0863…, but 1 stays 1 and the button stays at 0.
		PlayerPrefs.SetInt(Plays, before);
		PlayerPrefs.SetInt("TutoYouLose", tuto);
		tk2dButton next = Next(false, win);
		Host.Frame();
		Assert.Equal(after, PlayerPrefs.GetInt(Plays));
		Assert.Equal(y, next.transform.localPosition.y);
		// No row opens Next10 in mode 1, not even those whose count reaches 2.
		Assert.NotEqual(Open, PlayerPrefs.GetString("Unlock_" + Next10 + "1"));
	}

	[Theory]
	[InlineData(1, 1, false, 1000f)]
	[InlineData(0, 1, false, 0f)]
	[InlineData(1, 1, true, 1000f)]
	public void APadlockHidesForItsModesUnlockAndAfterAnAd(int unlockedMode, int mode, bool ad, float y)
	{
		PlayerPrefs.SetInt("ModeDifficulte", mode);
		// Row 1 opens mode 1 while mode 1 is played, so the padlock hides. Row 2 opens only mode
		// 0, so the padlock stays at 0 and mode 1's key stays closed. Row 3 writes no key and
		// relies on the message.
		if (!ad) PlayerPrefs.SetString("Unlock_Levels/Prefab/Level_30" + unlockedMode, Open);
		scriptCadenas padlock = Padlock("Levels/Prefab/Level_30");
		Host.Frame();
		// Sent after the first frame, the message hides the padlock and writes Open into the
		// current mode's key.
		if (ad) padlock.SendMessage("DeverouillerApresPub");
		Assert.Equal(y, padlock.transform.position.y);
		Assert.Equal(y > 0, PlayerPrefs.GetString("Unlock_Levels/Prefab/Level_30" + mode) == Open);
	}

	// A world's best stars in the mode played; in spicy mode world 1's first two levels have their own names.
	static void Stars(int first, int mode, float total)
	{
		// Each of the nine levels from first gets what is left of total, clamped to 0..3. A total
		// of 23 gives 3,3,3,3,3,3,3,2,0, and any total above 27 still writes 27. In mode 1, levels
		// 1 and 2 are written under Level_Spicy_01 and Level_Spicy_02.
		for (int i = first; i < first + 9; i++, total -= 3)
			PlayerPrefs.SetFloat("BestEtoile_" + new[] { "", "Spicy_", "UltraSpicy_" }[mode] + "Level_" + (mode == 1 && i < 3 ? "Spicy_" : "") + i.ToString("00") + "(Clone)", Mathf.Clamp(total, 0, 3));
	}

	static scriptBonusStage Stage(int first, int mode)
	{
		// The mode is written before the stage is made. The stage's lock is a best-score text
		// counter: its committed text carries what is left, and its y shows whether it is hidden.
		PlayerPrefs.SetInt("ModeDifficulte", mode);
		var stage = Make<scriptBonusStage>("BonusStage");
		stage.numeroPremierNiveauUnivers = first;
		stage.numeroDernierNiveauUnivers = first + 8;
		var text = Make<TextMeshExample>("Cadenas", typeof(tk2dTextMesh));
		text.NombreOeufsARecolterBool = text.CompteurOeufDansScene = false;
		text.BestScore = true;
		stage.Cadenas = text.gameObject;
		return stage;
	}

	[Fact]
	public void AWorldMenuHidesTheBonusLockAtTheWorldsStarsAndSendsWhatIsLeft()
	{
		Stars(1, 1, 23);
		Stars(1, 0, 27);
		// This plain-named key must not count in mode 1. Level_Spicy_01, Level_Spicy_02 and levels
		// 3 to 9 sum to 23, and 20 − 23 = −3 is what the counter commits. Counting this key as
		// well would give −6.
		PlayerPrefs.SetFloat("BestEtoile_Spicy_Level_01(Clone)", 3);
		scriptBonusStage stage = Stage(1, 1);
		var text = stage.Cadenas.GetComponent<tk2dTextMesh>();
		// At 0.1 s the counter still reads 0; the remaining count is committed by 0.22 s.
		Host.Run(0.1f);
		Assert.Equal("0", text.text);
		Host.Run(0.12f);
		Assert.Equal("-3", text.committed);
		Assert.Equal(1000f, stage.Cadenas.transform.position.y);
		Assert.Empty(Host.Errors);
	}

	[Theory]
	[InlineData(1, 0, 19, 1, 0f)]
	[InlineData(1, 1, 20, 0, 1000f)]
	[InlineData(5, 0, 20, 0, 1000f)]
	[InlineData(5, 1, 20, 0, 1000f)]
	[InlineData(10, 0, 26, -6, 1000f)]
	[InlineData(10, 1, 12, 8, 0f)]
	[InlineData(10, 2, 27, 20, 0f)]
	public void TheBonusStageCountsTheWorldInTheModePlayed(int first, int mode, int stars, int left, float y)
	{
		// The rows show a threshold of 20 in modes 0 and 1, with left = 20 − stars (19→1, 26→−6,
		// 12→8). The lock hides at 1000 once left is 0 or less. In mode 2, 27 stars still leave 20
		// and the lock stays shown.
		Stars(first, mode, stars);
		scriptBonusStage stage = Stage(first, mode);
		Host.Run(0.3f);
		Assert.Equal(left, stage.Restant);
		Assert.Equal(y, stage.Cadenas.transform.position.y);
	}

	static srciptGuiLevelScore Score()
	{
		// The results menu has two bonus-level objects: Shown reads the first one's y and the
		// second one's renderer. The menu is run for 0.32 s before it is returned.
		var score = Make<srciptGuiLevelScore>("MenuScore", typeof(AudioSource));
		score.MenuScore = true;
		score.ObjNiveauBonus = Make("ObjNiveauBonus");
		score.ObjNiveauBonus2 = Make("ObjNiveauBonus2", typeof(Renderer));
		score.ObjNiveauBonus2.renderer.enabled = false;
		Host.Run(0.32f);
		return score;
	}

	/// <summary>
	/// Packs the two signs as numbers: ObjNiveauBonus's local y, and 1 or 0 for whether the second
	/// object's renderer is on.
	/// </summary>
	static float[] Shown(srciptGuiLevelScore s) { return new[] { s.ObjNiveauBonus.transform.localPosition.y, s.ObjNiveauBonus2.renderer.enabled ? 1 : 0 }; }

	// The results screen opens the world's bonus level at its threshold and shows the news once per world and mode.
	[Theory]
	[InlineData(1, 11)]
	[InlineData(2, 18)]
	[InlineData(3, 18)]
	[InlineData(4, 21)]
	[InlineData(5, 22)]
	[InlineData(6, 25)]
	public void TheResultsScreenOpensAWorldsBonusLevelAtItsStars(int world, int stars)
	{
		PlayerPrefs.SetInt("Univers", world);
		for (int mode = 0; mode < 3; mode++)
		{
			PlayerPrefs.SetInt("ModeDifficulte", mode);
			// world*9−8 is the world's first level, such as 46 for world 6. One star short of the
			// threshold, nothing shows. At the threshold, ObjNiveauBonus moves to 37.99897 and the
			// second object lights.
			Stars(world * 9 - 8, mode, stars - 1);
			Assert.Equal(new[] { 0f, 0 }, Shown(Score()));
			Stars(world * 9 - 8, mode, stars);
			Assert.Equal(new[] { 37.99897f, 1 }, Shown(Score()));
			// The first showing writes a per-world, per-mode key. The next results screen
			// therefore keeps the bonus level shown but no longer lights the second object. The
			// loop repeats this in all three modes.
			Assert.Equal(1, PlayerPrefs.GetInt("ObjNiveauBonus2_U" + world + new[] { "", "_Spicy", "_UltraSpicy" }[mode]));
			Assert.Equal(new[] { 37.99897f, 0 }, Shown(Score()));
		}
	}
}
