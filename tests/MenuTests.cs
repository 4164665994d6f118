/*
 * Drives the menu, score-menu, difficulty and pause scripts with Host frames, key presses and
 * button messages, then checks PlayerPrefs, object positions, playing state and which named
 * objects exist. Each test builds only the objects its case needs, under fixed names, with Make
 * and Button from Play. It then calls Host.Frame or Host.Run so Start and Update run before it
 * acts. QuitMenu, Modes and PauseMenu build setups that several facts and theories share and then
 * vary.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Menus and quit, button presses and the curtain, difficulty modes, pause.
public class MenuTests : Play
{
	/// <summary>
	/// Holds the key down for one frame and up for the next, so a script polling the keyboard sees
	/// a single press and its release.
	/// </summary>
	static void Key(string key) { Host.Press(key); Host.Frame(); Host.Release(key); Host.Frame(); }

	/// <summary>
	/// Builds a tk2dSprite object carrying a tk2dButton, optionally under parent, and turns on each
	/// space-separated flag by setting the tk2dButton public field of that name to true through
	/// reflection; a name that is not such a field makes GetField return null and the call throw.
	/// </summary>
	static tk2dButton Button(string name, string flags, GameObject parent = null)
	{
		GameObject go = Make(name, typeof(tk2dSprite));
		if (parent) go.transform.parent = parent.transform;
		var button = go.AddComponent<tk2dButton>();
		foreach (string flag in flags.Split(' ')) typeof(tk2dButton).GetField(flag).SetValue(button, true);
		return button;
	}

	// What Touch1 sends for a tap; the finger lifts on the next frame, on the button.
	static void Press(tk2dButton button) { button.SendMessage("coHandleButtonPress", 0); Host.Run(0.5f); }

	// Menus and quit
	[Fact]
	public void WorldMenuSumsBestScoresAndTGoesBackToThePreviousMenu()
	{
		// Three best scores are stored, for levels 09 and 10 (the range set below) and one bonus
		// level; 100 + 20 + 3 gives the 123 asserted, so Malus is not subtracted from the sum and
		// is expected to be reset to 0.
		PlayerPrefs.SetString("MerciPourAvoirAcheteLeJeu", "Achete");
		PlayerPrefs.SetFloat("BestScore_Level_09(Clone)", 100);
		PlayerPrefs.SetFloat("BestScore_Level_10(Clone)", 20);
		PlayerPrefs.SetFloat("BestScore_NiveauBonusUnivers02(Clone)", 3);
		PlayerPrefs.SetFloat("Malus", 50);
		Make<scriptAudioGestionMusiqueMP>("S_GestionMusicMP", typeof(AudioSource));
		Make("Rideau(Clone)", typeof(aa));
		GameObject unlock = Make("Unlock");
		var menu = Make<scriptGoupeUnivers>("Goupe_Univers(Clone)");
		menu.ObjUnlockFullVersion = unlock;
		menu.CalculScoreTotal = menu.DestructionRideau = menu.RetourMenuPrecedent = true;
		menu.numeroPremierNiveauUnivers = 9;
		menu.numeroDernierNiveauUnivers = 10;
		menu.scene_a_charger = "Levels/Prefab/Goupe_Main_Menu";
		menu.scene_a_detruire = menu.name;
		Host.Frame();

		// Taken on the first frame, because CalculScoreTotal was set before it.
		Assert.Equal(123, menu.TotalPoints);
		Assert.Equal(0, PlayerPrefs.GetFloat("Malus"));
		// With MerciPourAvoirAcheteLeJeu set to Achete, the unlock object is expected to be moved
		// to y 1000.
		Assert.Equal(1000, unlock.transform.localPosition.y);
		Host.Run(0.2f);
		// DestructionRideau is expected to remove Rideau(Clone) within 0.2 seconds.
		Assert.Null(GameObject.Find("Rideau(Clone)"));
		// RetourMenuPrecedent makes t instantiate scene_a_charger, named by its last path part
		// plus (Clone), and destroy scene_a_detruire.
		Key("t");
		Assert.NotNull(GameObject.Find("Goupe_Main_Menu(Clone)"));
		Assert.Null(GameObject.Find("Goupe_Univers(Clone)"));
	}

	/// <summary>
	/// Builds a main menu that asks before quitting and returns its prompt; VerifMusic is off, and
	/// tests read the prompt position to tell whether it is shown.
	/// </summary>
	static GameObject QuitMenu()
	{
		GameObject prompt = Make("AreYouSure");
		var menu = Make<scriptGoupeUnivers>("Goupe_Main_Menu(Clone)");
		menu.VerifMusic = false;
		menu.Quit_Game_AreYouSure = true;
		menu.Obj_Quit_GAme = prompt;
		return prompt;
	}

	[Fact]
	public void BackKeyShowsTheQuitPromptOnceUntilNoAndYesQuitsAfterStoppingTheMenu()
	{
		Host.Platform = RuntimePlatform.Android;
		GameObject prompt = QuitMenu();
		tk2dButton no = Button("No", "Quit_Game_No", prompt), yes = Button("Yes", "Quit_Game_Yes", prompt);
		no.objAreYouSure = prompt;
		no.objGoupe_Main_Menu = GameObject.Find("Goupe_Main_Menu(Clone)");
		Make("GUI", typeof(C_KillApp));
		// These are all started just before Yes is pressed, so the test can check that Yes stops
		// each of them.
		Animation[] anims = ("Small_Flowers_Glob_Grp_01 Small_Flower_01 Small_Flower_02 Small_Flower_03 Small_Flowers_Glob_Grp_02 "
			+ "Small_Flower_01_ Small_Flower_02_ Small_Flower_03_ Parent_ Rayon_Grp Start_Fleur_Play_Grp Start_Plantes_Anima_A_Grp "
			+ "Start_Plantes_Anima_B_Grp Start_Title Tree_Grp Cube_").Split(' ').Select(n => Make<Animation>(n)).ToArray();
		tk2dAnimatedSprite[] characters = new[] { "Pili", "Minka" }.Select(n => Make<tk2dAnimatedSprite>(n, typeof(scriptPlayAnimWithTK2D))).ToArray();
		Host.Frame();

		// Two presses give one prompt: the Log count of 2 below holds only if the second press
		// adds nothing and the press after No adds the second entry.
		Key("escape");
		Key("escape");
		// The shown position has z -55.4854, which is why the theory below treats any non-zero z
		// as shown.
		Assert.Equal(new Vector3(0, 0, -55.4854f), prompt.transform.localPosition);
		Press(no);
		// No hides the prompt again at y 1000.
		Assert.Equal(1000, prompt.transform.localPosition.y);
		Key("escape");
		Assert.Equal(2, Host.Log.Count(l => l == "Quit_Game_AreYouSure"));

		foreach (Animation a in anims) a.Play();
		foreach (tk2dAnimatedSprite c in characters) c.Play("Respawn");
		Press(yes);
		// Yes is expected to reach C_KillApp, which leaves quit in Host.Log, and to stop every
		// animation and sprite started above without logging an error.
		Assert.Contains("quit", Host.Log);
		Assert.DoesNotContain(anims, a => a.isPlaying);
		Assert.DoesNotContain(characters, c => c.isPlaying);
		Assert.Empty(Host.Errors);
	}

	[Theory]
	[InlineData(RuntimePlatform.OSXEditor, "escape", false)]
	[InlineData(RuntimePlatform.OSXEditor, "t", true)]
	public void OnlyAndroidTakesTheBackKeyWhileTWorksEverywhere(RuntimePlatform platform, string key, bool shown)
	{
		// On OSXEditor escape leaves the prompt at z 0 while t shows it, so the back key counts
		// only on Android.
		Host.Platform = platform;
		GameObject prompt = QuitMenu();
		Host.Frame();
		Key(key);
		Assert.Equal(shown, prompt.transform.localPosition.z != 0);
	}

	[Fact]
	public void SpicyLevelGroupRemovesTheCurtainSwapsItsGroupsAndBackLoadsTheMenu()
	{
		Host.Platform = RuntimePlatform.Android;
		// ModeDifficulte 1 selects the spicy case: G_01 is expected to move away to y 1000, G_02
		// to 47.4168 and the ModeSpicy renderer to be enabled.
		PlayerPrefs.SetInt("ModeDifficulte", 1);
		Make<scriptAudioGestionMusiqueMP>("S_GestionMusicMP", typeof(AudioSource));
		Make("Rideau(Clone)");
		GameObject g1 = Make("G_01"), g2 = Make("G_02");
		var spicy = Make<Renderer>("ModeSpicy");
		spicy.enabled = false;
		var group = Make<scriptGoupeLevel>("Groupe_Level_01_09(Clone)", typeof(Touch1));
		group.NormalVsSpicy = true;
		group.objModeSpicy = spicy.gameObject;
		group.scene_a_charger = "Levels/Prefab/Goupe_Univers";
		group.scene_a_detruire = group.name;
		Host.Frame();

		// Here Rideau(Clone) is a bare object, yet it is still expected to be removed on the first
		// frame.
		Assert.Null(GameObject.Find("Rideau(Clone)"));
		Assert.Equal(1000, g1.transform.localPosition.y);
		Assert.Equal(47.4168f, g2.transform.localPosition.y);
		Assert.True(spicy.enabled);
		// On Android escape is expected to load Goupe_Univers(Clone) from scene_a_charger and
		// destroy the group itself.
		Key("escape");
		Assert.NotNull(GameObject.Find("Goupe_Univers(Clone)"));
		Assert.Null(GameObject.Find(group.name));
	}

	// Button presses and the curtain
	[Fact]
	public void NextPressBringsTheCurtainWhichSwapsTheLevelOnceUnloaded()
	{
		// Host.Prefab registers Rideau as a prefab, so the copy the press brings is named
		// Rideau(Clone) and keeps its DecorFond child.
		GameObject rideau = Make("Rideau", typeof(aa));
		Make("DecorFond", typeof(Animation), typeof(scriptRideau)).transform.parent = rideau.transform;
		Host.Prefab(rideau, "Rideau");
		Host.Prefab(Make("Level_06"), "Levels/Prefab/Level_06");
		var player = Make<scriptPlayer>("Player");
		// Disabled, scriptPlayer's own Update never runs, so the position checked below comes from
		// the level change alone.
		player.enabled = false;
		Make("Level_05(Clone)");
		PlayerPrefs.SetString("NiveauEnCours", "Level_05(Clone)");
		PlayerPrefs.SetString("NextLevel", "Levels/Prefab/Level_06");
		PlayerPrefs.SetFloat("Malus", 40);
		tk2dButton next = Button("Next", "Choix_Next_Niveau_Depuis_MenuScore", Make("MenuScore(Clone)"));
		Host.Frame();
		// The press is expected to clear Malus and copy NextLevel into PrefabNiveauEnCours.
		Press(next);
		Assert.Equal(0, PlayerPrefs.GetFloat("Malus"));
		Assert.Equal("Levels/Prefab/Level_06", PlayerPrefs.GetString("PrefabNiveauEnCours"));

		// Sending RideauFermetureTermine in place of letting the closing animation end triggers
		// the swap: the Level_05 clone goes and the player is put at (0, -70, 0) in one frame.
		GameObject.Find("Rideau(Clone)/DecorFond").SendMessage("RideauFermetureTermine");
		Host.Frame();
		Assert.Null(GameObject.Find("Level_05(Clone)"));
		Assert.Equal(new Vector3(0, -70, 0), player.transform.position);
		// Within 0.3 seconds Level_06(Clone) is expected at its fixed spawn position and
		// MenuScore(Clone), the button's parent, is gone.
		Host.Run(0.3f);
		Assert.Equal(new Vector3(0, -42.00427f, -151.3629f), GameObject.Find("Level_06(Clone)").transform.position);
		Assert.Null(GameObject.Find("MenuScore(Clone)"));
		Assert.Empty(Host.Errors);
	}

	/// <summary>
	/// Rows trace the choice: Level_54 goes to Level_55_Fin_Normal in mode 0 and Fin_Spicy in mode
	/// 1; from Level_18 MenuScore2 and MenuScore3 reach Groupe_Level_19_27 only when bought is
	/// Achete, else Goupe_Main_Menu; MenuScore3 from Level_05 uses NextLevel; AccesNiveauBonus with
	/// Univers 3 gives NiveauBonusUnivers03.
	/// </summary>
	[Theory]
	[InlineData("Choix_Niveau_Depuis_MenuScore", "Level_05(Clone)", 0, "", "Levels/Prefab/Groupe_Level_01_09")]
	[InlineData("Choix_Next_Niveau_Depuis_MenuScore", "Level_54(Clone)", 0, "", "Levels/Prefab/Level_55_Fin_Normal")]
	[InlineData("Choix_Next_Niveau_Depuis_MenuScore", "Level_54(Clone)", 1, "", "Levels/Prefab/Level_55_Fin_Spicy")]
	[InlineData("Choix_Next_Niveau_Depuis_MenuScore2", "Level_18(Clone)", 0, "Achete", "Levels/Prefab/Groupe_Level_19_27")]
	[InlineData("Choix_Next_Niveau_Depuis_MenuScore2", "Level_18(Clone)", 0, "", "Levels/Prefab/Goupe_Main_Menu")]
	[InlineData("Choix_Next_Niveau_Depuis_MenuScore3", "Level_18(Clone)", 1, "Achete", "Levels/Prefab/Groupe_Level_19_27")]
	[InlineData("Choix_Next_Niveau_Depuis_MenuScore3", "Level_18(Clone)", 1, "", "Levels/Prefab/Goupe_Main_Menu")]
	[InlineData("Choix_Next_Niveau_Depuis_MenuScore3", "Level_05(Clone)", 0, "", "Levels/Prefab/Level_06")]
	[InlineData("AccesNiveauBonus", "Level_05(Clone)", 0, "", "Levels/Prefab/NiveauBonusUnivers03")]
	[InlineData("ReloadLevel", "Level_05(Clone)", 0, "", "Levels/Prefab/Level_05")]
	[InlineData("ReloadLevel RetourVersChoixNiveau", "Level_05(Clone)", 0, "", "Levels/Prefab/Groupe_Level_10_18")]
	[InlineData("TryAgainMenuScore", "Level_05(Clone)", 0, "", "Levels/Prefab/Level_05")]
	public void ScoreMenuButtonsSetTheLevelToLoadAndBringTheCurtain(string flags, string level, int mode, string bought, string expected)
	{
		PlayerPrefs.SetString("NiveauEnCours", level);
		PlayerPrefs.SetInt("ModeDifficulte", mode);
		PlayerPrefs.SetString("MerciPourAvoirAcheteLeJeu", bought);
		PlayerPrefs.SetString("GroupLevelEnCours", "Levels/Prefab/Groupe_Level_01_09");
		PlayerPrefs.SetString("NextLevel", "Levels/Prefab/Level_06");
		PlayerPrefs.SetString("PrefabNiveauEnCours", "Levels/Prefab/Level_05");
		PlayerPrefs.SetInt("Univers", 3);
		PlayerPrefs.SetFloat("Malus", 40);
		PlayerPrefs.SetInt("BonusAjoutTemps", 1);
		tk2dButton button = Button("Bouton", flags);
		// Only the ReloadLevel RetourVersChoixNiveau row is expected to use this value as its
		// result.
		button.Prefab_Level_A_Charger = "Levels/Prefab/Groupe_Level_10_18";
		Host.Frame();
		Press(button);

		Assert.Equal(expected, PlayerPrefs.GetString("PrefabNiveauEnCours"));
		// Both reload rows start with ReloadLevel and are expected to keep Malus at 40 and
		// BonusAjoutTemps at 1; every other button clears both.
		bool reload = flags.StartsWith("ReloadLevel");
		Assert.Equal(reload ? 40 : 0, PlayerPrefs.GetFloat("Malus"));
		Assert.Equal(reload ? 1 : 0, PlayerPrefs.GetInt("BonusAjoutTemps"));
		// TryAgainMenuScore is the only row expected not to bring Rideau(Clone).
		Assert.Equal(flags != "TryAgainMenuScore", GameObject.Find("Rideau(Clone)") != null);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void LevelPrefabLoadsOnlyWhenTheTouchEndsOnTheButton(bool staysOn)
	{
		var cam = Make<Camera>("Camera");
		cam.transform.position = new Vector3(0, 0, -10);
		Make("Goupe_Main_Menu(Clone)");
		tk2dButton button = Button("Jouer", "LevelPrefab");
		button.viewCamera = cam;
		button.Prefab_Level_A_Charger = "Levels/Prefab/Groupe_Level_01_09";
		button.Groupe_Manu_A_Detruire = "Goupe_Main_Menu(Clone)";
		Host.Frame();
		button.SendMessage("coHandleButtonPress", 0);
		for (int i = 0; i < 10; i++)
		{
			// With staysOn the touch stays at (512, 384) for all ten frames; otherwise it moves to
			// (0, 0) from the sixth frame, and the level must then not load nor the menu be
			// destroyed.
			Host.Touches(new Touch(i < 5 || staysOn ? new Vector2(512, 384) : Vector2.zero, TouchPhase.Moved));
			Host.Frame();
		}
		Host.Run(0.5f);
		Assert.Equal(staysOn, GameObject.Find("Groupe_Level_01_09(Clone)") != null);
		Assert.Equal(staysOn, GameObject.Find("Goupe_Main_Menu(Clone)") == null);
	}

	[Fact]
	public void EndSceneOpensItsCurtainAndTheOpeningCurtainRemovesItself()
	{
		GameObject rideau = Make("Rideau(Clone)", typeof(aa));
		GameObject fond = Make("DecorFond", typeof(Animation), typeof(scriptRideau));
		fond.transform.parent = rideau.transform;
		var fin = Make<Animation>("DecorFond_Ri");
		Make("Fin", typeof(scriptSceneFin));
		Host.Frame();
		// scriptSceneFin is expected to start animRideauOuverture_NiveauFin on DecorFond_Ri at
		// startup.
		Assert.Equal("animRideauOuverture_NiveauFin", fin.lastPlayed);

		fond.SendMessage("RideauFermetureOuverture2");
		Assert.Equal("animRideauOuverture", fond.animation.lastPlayed);
		// Rideau(Clone) must survive 0.46 seconds after RideauFermetureOuverture2 and be gone by
		// 0.5.
		Host.Run(0.46f);
		Assert.NotNull(GameObject.Find("Rideau(Clone)"));
		Host.Run(0.04f);
		Assert.Null(GameObject.Find("Rideau(Clone)"));
		Assert.Empty(Host.Errors);
	}

	// Difficulty modes
	static tk2dButton[] Modes(int saved, out tk2dAnimatedSprite dessin, out Renderer[] banners)
	{
		// Saves the starting mode, then builds three mode buttons, each flagged with its own field
		// name and linked to all three buttons, the Dessin sprite and both banners.
		PlayerPrefs.SetInt("ModeDifficulte", saved);
		dessin = Make<tk2dAnimatedSprite>("Dessin", typeof(scriptPlayAnimWithTK2D));
		banners = new[] { Make<Renderer>("SpicyBann", typeof(scriptBanniere)), Make<Renderer>("InfernalBann", typeof(scriptBanniere)) };
		tk2dButton[] modes = new[] { "ModeNormal", "ModeSpicy", "ModeUltraSpicy" }.Select(f => Button(f, f)).ToArray();
		foreach (tk2dButton b in modes)
		{
			b.objNormal = modes[0].gameObject;
			b.objSpicy = modes[1].gameObject;
			b.objInfernal = modes[2].gameObject;
			b.Dessin = dessin.gameObject;
			b.objSpicyBann = banners[0].gameObject;
			b.objInfernalBann = banners[1].gameObject;
		}
		// Lets Start pick each button's sprite for the saved mode before the caller reads them.
		Host.Run(0.2f);
		return modes;
	}

	/// <summary>
	/// Returns sprite ids in the order normal, spicy, infernal; from the rows below the selected
	/// button shows 25, 21 or 24 and an unselected one 23, 22 or 20.
	/// </summary>
	static int[] Ids(tk2dButton[] modes) { return modes.Select(b => b.GetComponent<tk2dSprite>().spriteId).ToArray(); }

	[Fact]
	public void SavedSpicyIsShownAndNormalPressSetsModeZero()
	{
		tk2dButton[] modes = Modes(1, out tk2dAnimatedSprite dessin, out _);
		// Saved mode 1 shows spicy selected, {23, 21, 20}; Normal turns it into {25, 22, 20} and
		// plays Pili on Dessin.
		Assert.Equal(new[] { 23, 21, 20 }, Ids(modes));
		Press(modes[0]);
		Assert.Equal(0, PlayerPrefs.GetInt("ModeDifficulte"));
		Assert.Equal(new[] { 25, 22, 20 }, Ids(modes));
		Assert.Equal("Pili", dessin.lastPlayed);
	}

	[Theory]
	[InlineData(0, 25, 22, 20)]
	[InlineData(2, 23, 22, 24)]
	public void ModeButtonsShowTheSavedModeAtStart(int saved, int normal, int spicy, int infernal)
	{
		Assert.Equal(new[] { normal, spicy, infernal }, Ids(Modes(saved, out _, out _)));
	}

	[Theory]
	[InlineData(0, 1, true, 1, "PiliMask", 23, 21, 20)]
	[InlineData(0, 2, true, 2, null, 23, 22, 24)]
	[InlineData(2, 1, false, 2, null, 23, 22, 24)]
	[InlineData(1, 2, false, 1, null, 23, 21, 20)]
	public void ModePressSetsAnUnlockedModeOrShowsTheLockedBannerForTwoSeconds(int saved, int pressed, bool unlocked, int mode, string anim, int normal, int spicy, int infernal)
	{
		// Sets only the unlock key for the button pressed, index 1 for spicy and 2 for ultra
		// spicy.
		PlayerPrefs.SetInt(pressed == 1 ? "ModeSpicyDebloque" : "ModeUltraSpicyDebloque", unlocked ? 1 : 0);
		tk2dButton[] modes = Modes(saved, out tk2dAnimatedSprite dessin, out Renderer[] banners);
		Press(modes[pressed]);
		Assert.Equal(mode, PlayerPrefs.GetInt("ModeDifficulte"));
		Assert.Equal(new[] { normal, spicy, infernal }, Ids(modes));
		Assert.Equal(anim, dessin.lastPlayed);
		// A locked press leaves the mode and sprites unchanged and shows the banner of that
		// button, index pressed minus 1.
		Assert.Equal(!unlocked, banners[pressed - 1].enabled);
		// Press already ran 0.5 seconds, so this checks banners are off 2.2 seconds after the
		// press.
		Host.Run(1.7f);
		Assert.DoesNotContain(banners, b => b.enabled);
	}

	/// <summary>
	/// Rows: a normal level plays Pili in mode 0, PiliMask in mode 1 and nothing in mode 2; bonus
	/// level 04 in mode 0 plays Cat. Piment, marked with Destroy_Mode_Spicy, is expected to be
	/// destroyed only in mode 0.
	/// </summary>
	[Theory]
	[InlineData("Level_05(Clone)", 0, "Pili", false)]
	[InlineData("Level_05(Clone)", 1, "PiliMask", true)]
	[InlineData("Level_05(Clone)", 2, null, true)]
	[InlineData("NiveauBonusUnivers04(Clone)", 0, "Cat", false)]
	public void MenuPiliDressesByLevelAndModeAndSpicyOnlyObjectsGoInNormal(string level, int mode, string anim, bool spicyKept)
	{
		PlayerPrefs.SetString("NiveauEnCours", level);
		PlayerPrefs.SetInt("ModeDifficulte", mode);
		var pili = Make<tk2dAnimatedSprite>("Pili", typeof(scriptPlayAnimWithTK2D), typeof(C_ChangePili_Menu));
		Make("Piment", typeof(Destroy_Mode_Spicy));
		Host.Run(0.1f);
		Assert.Equal(anim, pili.lastPlayed);
		Assert.Equal(spicyKept, GameObject.Find("Piment") != null);
	}

	// Pause
	static GameObject PauseMenu(string flags)
	{
		// Builds a Pause-tagged menu with one resume button, registers it as the Score/MenuPause
		// prefab and returns it; the tests find the copy as MenuPause(Clone).
		GameObject menu = Make("MenuPause", typeof(scriptPause));
		menu.tag = "Pause";
		Button("Bouton", "MenuResume " + flags, menu);
		return Host.Prefab(menu, "Score/MenuPause");
	}

	[Fact]
	public void BackKeyPausesOnceAndResumeBringsTimeButtonsAndMusicBack()
	{
		Host.Platform = RuntimePlatform.Android;
		PauseMenu("MenuResumeButtonResume");
		// The level's own Start fails here on the level parts not built; its Update is what is tested.
		var music = Make<AudioSource>("CameraMainCamera", typeof(scenemanager));
		var hurry = Make<AudioSource>("HurryUp(Clone)");
		GameObject egg = Make("01_Button"), clock = Make("01_ButtonUnivers");
		Host.Frame();
		music.Play();
		hurry.Play();
		// Two escape presses must give a single Pause object, time stopped, both button objects
		// moved to y 1000 and both sounds stopped.
		Key("escape");
		Key("escape");
		Assert.Single(GameObject.FindGameObjectsWithTag("Pause"));
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(1000, egg.transform.localPosition.y);
		Assert.Equal(1000, clock.transform.localPosition.y);
		Assert.False(music.isPlaying || hurry.isPlaying);

		Press(GameObject.Find("MenuPause(Clone)/Bouton").GetComponent<tk2dButton>());
		Assert.Equal(1, Time.timeScale);
		// Resume is expected to put the two buttons back at fixed heights, restart both sounds,
		// set timeScale to 1 and remove the menu, after which escape pauses again.
		Assert.Equal(39.60721f, egg.transform.localPosition.y);
		Assert.Equal(39.30705f, clock.transform.localPosition.y);
		Assert.True(music.isPlaying && hurry.isPlaying);
		Assert.Empty(GameObject.FindGameObjectsWithTag("Pause"));
		Key("escape");
		Assert.Single(GameObject.FindGameObjectsWithTag("Pause"));
	}

	[Fact]
	public void PauseButtonOpensTheMenuAndChoiseLevelLeavesItWithTimeRunning()
	{
		PauseMenu("MenuResumeButtonChoiseLevel");
		Make("01_Button");
		Make("01_ButtonUnivers");
		tk2dButton pause = Button("Pause", "ClicObjPause");
		Host.Frame();
		// Press still runs Host.Run after time stops; the menu's own button then resumes.
		Press(pause);
		Assert.Equal(0, Time.timeScale);
		Press(GameObject.Find("MenuPause(Clone)/Bouton").GetComponent<tk2dButton>());
		// ChoiseLevel is expected both to restart time and to destroy the menu.
		Assert.Equal(1, Time.timeScale);
		Assert.Null(GameObject.Find("MenuPause(Clone)"));
		Assert.Empty(Host.Errors);
	}
}
