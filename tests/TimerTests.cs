/*
 * Builds a countdown timer with its scene manager, clock and prefabs, then steps simulated time
 * with Host. It checks the committed tk2dTextMesh text, the music volume, the hurry-up clone and
 * the lose screen. The PlayerPrefs keys for bonus time and level are set before the first
 * Host.Frame, and tagged prefabs let Count tell how many clones the timer has spawned.
 */
using UnityEngine;
using Xunit;

// The level timer, hurry-up and music fade at 10 s, time-out loses.
public class TimerTests : Play
{
	// "Timer" counting down from score, the scene manager on "CameraMainCamera" with the music, the
	// "Clock", and the HurryUp and lose-screen prefabs (tagged to count their clones).
	static TextMeshExample Timer(int score)
	{
		var timer = Make<TextMeshExample>("Timer", typeof(tk2dTextMesh), typeof(Animation));
		timer.TimerDecompte = true;
		timer.NombreOeufsARecolterBool = false;
		timer.score = score;
		var player = Make<scriptPlayer>("Player");
		player.enabled = false;
		var manager = Make<scenemanager>("CameraMainCamera", typeof(AudioSource), typeof(scriptPlaySoundEnC));
		manager.enabled = false;
		manager.Tuto = true;
		manager.Player = player.gameObject;
		manager.objTimer = timer.gameObject;
		Make("Clock").transform.position = new Vector3(50, 30, 0);
		GameObject sign = Make("HurryUp", typeof(Renderer), typeof(HurryUp), typeof(hurry));
		sign.transform.position = new Vector3(3, 4, -2);
		sign.tag = "Hurry";
		// Registered under the path the timer loads it by; spawned copies are found later as
		// "HurryUp(Clone)".
		Host.Prefab(sign, "HurryUp");
		Host.Prefab(new GameObject("MenuScoreYouLose") { tag = "Lose" }, "Score/MenuScoreYouLose");
		return timer;
	}

	static string Text(TextMeshExample timer) { return timer.GetComponent<tk2dTextMesh>().committed; }

	static int Count(string tag) { return GameObject.FindGameObjectsWithTag(tag).Length; }

	[Fact]
	public void TheTimerCountsDownFadesTheMusicWithHurryUpAtTenAndLosesOnceAtZero()
	{
		TextMeshExample timer = Timer(11);
		PlayerPrefs.SetInt("BonusAjoutTemps", 1);
		PlayerPrefs.SetString("NiveauEnCours", "Level_05(Clone)");
		Host.Frame();
		// The start time is the score plus the BonusAjoutTemps bonus: 11 + 1 = 12.
		Assert.Equal("12", Text(timer));
		Host.Run(1.01f);
		Assert.Equal("11", Text(timer));
		Host.Run(1f);
		Assert.Equal("10", Text(timer));
		GameObject hurry = GameObject.Find("HurryUp(Clone)");
		Assert.Equal(GameObject.Find("Clock").transform, hurry.transform.parent);
		// The clone is parented to Clock and takes its x and y (50, 30) while keeping the prefab's
		// z of -2.
		Assert.Equal(new Vector3(50, 30, -2), hurry.transform.position);
		AudioSource music = GameObject.Find("CameraMainCamera").audio;
		Host.Run(0.5f);
		// Half a second into the fade the volume is about 0.48; one second brings it to 0 and
		// clears FadeOut.
		Assert.Equal(0.48f, music.volume, 2);
		Host.Run(0.5f);
		Assert.Equal(0f, music.volume);
		Assert.False(music.GetComponent<scriptPlaySoundEnC>().FadeOut);
		hurry.SendMessage("Destruction");
		Host.Frame();
		Assert.Null(GameObject.Find("HurryUp(Clone)"));
		// Ten more seconds run the clock from 10 to 0 and must spawn exactly one lose screen.
		Host.Run(10f);
		Assert.Equal("0", Text(timer));
		Assert.Equal(1, Count("Lose"));
		Assert.False(GameObject.Find("Player").GetComponent<scriptPlayer>().enabled);
		// Running on past zero must neither change the text nor spawn a second lose screen.
		Host.Run(2f);
		Assert.Equal("0", Text(timer));
		Assert.Equal(1, Count("Lose"));
	}

	[Theory]
	[InlineData(0, true, 22)]
	[InlineData(1, false, 27)]
	[InlineData(1, true, 66)]
	public void TheTimeGetsTheBonusAndTheSpicyAndBonusLevelExtras(int mode, bool bonusLevel, int seconds)
	{
		TextMeshExample timer = Timer(20);
		timer.NiveauBonus = bonusLevel;
		timer.Tempo_Supp_Mode_Spicy = 5;
		PlayerPrefs.SetInt("ModeDifficulte", mode);
		PlayerPrefs.SetInt("BonusAjoutTemps", 2);
		Host.Frame();
		// From score 20 and bonus 2, mode 0 gives 20 + 2 = 22, mode 1 adds the spicy 5 for 27, and
		// a bonus level in mode 1 gives 66.
		Assert.Equal(seconds.ToString(), Text(timer));
	}

	[Theory]
	[InlineData("Level_03(Clone)", false, 1)]
	[InlineData("Level_01(Clone)", false, 0)]
	[InlineData("Level_02(Clone)", false, 0)]
	[InlineData("Level_03(Clone)", true, 0)]
	public void HurryUpComesOnceAtTenExceptOnTheFirstLevelsAndTutorials(string level, bool tutorial, int hurries)
	{
		TextMeshExample timer = Timer(11);
		timer.Tuto = tutorial;
		PlayerPrefs.SetString("NiveauEnCours", level);
		Host.Frame();
		Host.Run(1.01f);
		// Only the non-tutorial third level gets a hurry-up at 10, and the music fade starts
		// exactly when it does.
		Assert.Equal(hurries, Count("Hurry"));
		Assert.Equal(hurries == 1, GameObject.Find("CameraMainCamera").GetComponent<scriptPlaySoundEnC>().FadeOut);
		timer.SendMessage("StopTimer");
		Host.Run(2f);
		Assert.Equal("10", Text(timer));
		Assert.Equal(hurries, Count("Hurry"));
		timer.SendMessage("TempsRestant");
		// TempsRestant stores 1000 here, not the 10 shown on screen.
		Assert.Equal(1000f, PlayerPrefs.GetFloat("TimeRestantDuNiveauEnCours"));
	}

	[Theory]
	[InlineData(1f, 0, 0)]
	[InlineData(0f, 1, 2)]
	public void NoLoseScreenWhenTheTimeIsNotCountedOrAScreenIsAlreadyShown(float notCounted, int shown, int counter)
	{
		Timer(1);
		PlayerPrefs.SetFloat("LeTempsEstPasPrisEnCompte", notCounted);
		PlayerPrefs.SetInt("Un_Ecran_YouLose_Ou_YouWin_Affiche", shown);
		Host.Frame();
		// One second on the clock runs out within 1.5 s, but either flag blocks the lose screen;
		// when a screen is already shown, the counter still goes from 1 to 2.
		Host.Run(1.5f);
		Assert.Equal(0, Count("Lose"));
		Assert.Equal(counter, PlayerPrefs.GetInt("Un_Ecran_YouLose_Ou_YouWin_Affiche"));
	}
}
