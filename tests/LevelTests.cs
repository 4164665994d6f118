/*
 * Builds the example level with Level.Build and plays parts of it: start-up resets, egg catching
 * and carrying, delivery to the chicken, scenario egg spawns, hurts that break eggs, and winning
 * and losing. Most state that the game components share, such as carried and collected egg counts,
 * points and the win flag, is read back from PlayerPrefs. Start sets the difficulty, builds the
 * level, keeps the level and player in fields and runs 0.2 s before each test acts. Player
 * position drives the interactions: x 100 is the delivery spot, and moving away between visits
 * starts a fresh overlap.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The example's level: its start, eggs caught, brought to the chicken, spawned by the
// scenario, broken by a hurt, and the win and loss.
public class LevelTests : Play
{
	Level level;
	scriptPlayer player;

	/// <summary>
	/// ModeDifficulte is written before Build, so the level is built under that mode; eggTarget
	/// defaults to 3.
	/// </summary>
	void Start(int eggTarget = 3, int mode = 0)
	{
		PlayerPrefs.SetInt("ModeDifficulte", mode);
		level = Level.Build(eggTarget);
		player = level.Player;
		Host.Run(0.2f);
	}

	static GameObject[] Eggs() { return GameObject.FindGameObjectsWithTag("Oeufs"); }

	[Fact]
	public void TheExamplePlaysAWonLevel()
	{
		Assert.Equal(0, Program.Main());
		Assert.Equal(1f, PlayerPrefs.GetFloat("On_A_Gagner_Un_Niveau"));
		// 1500 egg points equals one delivery of three eggs in the delivery test.
		Assert.Equal(1500f, PlayerPrefs.GetFloat("NombrePointsOeufs"));
		Assert.NotNull(GameObject.Find("MenuScore(Clone)"));
		Assert.Equal(3f, PlayerPrefs.GetFloat("EtoileTotalDuNiveauEnCOurs"));
		Assert.Empty(Host.Errors);
	}

	[Theory]
	[InlineData(0, false, 3000f, "Pili", 0f)]
	[InlineData(1, false, 4000f, "PiliMask", 42f)]
	[InlineData(0, true, 3000f, "Cat", 0f)]
	public void ALevelStartsWithItsPrefsLayoutAndPlayerReady(int mode, bool bonus, float reference, string clip, float spicyY)
	{
		PlayerPrefs.SetInt("ModeDifficulte", mode);
		PlayerPrefs.SetFloat("On_A_Gagner_Un_Niveau", 1);
		PlayerPrefs.SetInt("CompteurOeufEnCours", 2);
		PlayerPrefs.SetFloat("ScoreCoinsDuNiveauEnCours", 500);
		PlayerPrefs.SetInt("JumpPlayerPlusUn", 1);
		GameObject old = Make("Ancien");
		old.tag = "AVirerInit";
		GameObject curtain = Make("Rideau(Clone)");
		curtain.tag = "Rideau";
		level = Level.Build();
		level.Manager.niveauBonus = bonus;
		Host.Frame();
		Assert.Equal(0f, PlayerPrefs.GetFloat("On_A_Gagner_Un_Niveau"));
		Assert.Equal(0, PlayerPrefs.GetInt("CompteurOeufEnCours"));
		Assert.Equal(0f, PlayerPrefs.GetFloat("ScoreCoinsDuNiveauEnCours"));
		Assert.Equal(0, PlayerPrefs.GetInt("JumpPlayerPlusUn"));
		// Mode 0 sets the reference score to 3000 and mode 1 to 4000; mode 1 also moves the spicy
		// marker to y 42, and a bonus level starts on the Cat clip.
		Assert.Equal(reference, PlayerPrefs.GetFloat("ScoreRefDuNiveauEnCours"));
		Assert.Equal("Level_03(Clone)", PlayerPrefs.GetString("NiveauEnCours"));
		Assert.Equal("Levels/Prefab/Level_03", PlayerPrefs.GetString("PrefabNiveauEnCours"));
		Assert.Equal("Levels/Prefab/Level_04", PlayerPrefs.GetString("NextLevel"));
		Assert.Equal(115f, level.Manager.CameraPlayer.camera.orthographicSize);
		Assert.Equal(spicyY, level.Manager.objModeSpicy.localPosition.y);
		Assert.True(level.Player.enabled);
		// Facing right: the raw rotation.y of 180, normalized, turns the player 179.4 degrees.
		Assert.InRange(level.Player.transform.eulerAngles.y, 179f, 180f);
		Assert.True(old == null);
		Host.Run(0.1f);
		Assert.Equal(clip, GameObject.Find("Dessin").GetComponent<tk2dAnimatedSprite>().lastPlayed);
		// The curtain clone is still there at 0.1 s and gone 0.5 s later.
		Assert.False(curtain == null);
		Host.Run(0.5f);
		Assert.True(curtain == null);
	}

	[Theory]
	[InlineData(0, "Levels/Prefab/Level_55_Fin_Normal")]
	[InlineData(1, "Levels/Prefab/Level_55_Fin_Spicy")]
	public void LevelFiftyFourLeadsToTheEndByMode(int mode, string next)
	{
		PlayerPrefs.SetInt("ModeDifficulte", mode);
		level = Level.Build();
		// On level 54 the next level is the normal or the spicy ending, chosen by the difficulty
		// mode.
		level.Manager.SpeNiveauCinquanteQuatre = true;
		Host.Frame();
		Assert.Equal(next, PlayerPrefs.GetString("NextLevel"));
	}

	[Fact]
	public void TheBackKeyBlockerDisarmsThePauseMenu()
	{
		Start();
		Make<Android_Interdire_Back>("Interdit");
		Host.Frame();
		Assert.False(level.Manager.UneFoisSeulement);
	}

	[Fact]
	public void WalkingIntoEggsCarriesUpToThreeAndAHurtBreaksThem()
	{
		Start();
		GameObject first = Eggs().Single();
		Host.Press("right");
		// Holds right for up to 200 frames and stops at the first caught egg, so the walk length
		// does not depend on the frame rate.
		for (int i = 0; i < 200 && PlayerPrefs.GetInt("CompteurOeufEnCours") == 0; i++) Host.Frame();
		Host.Release("right");
		Host.Frame();
		Assert.Equal(1, PlayerPrefs.GetInt("CompteurOeufEnCours"));
		Assert.Equal(1, PlayerPrefs.GetInt("CompteurOeufRecolte"));
		Assert.True(player.Oeuf_01.renderer.enabled);
		Assert.False(player.Oeuf_02.renderer.enabled);
		Assert.True(first == null);
		Assert.NotNull(GameObject.Find("Starss(Clone)"));
		// Standing at the origin, where each new egg comes back to, the player catches two more.
		Host.Run(1f);
		Assert.Equal(3, PlayerPrefs.GetInt("CompteurOeufEnCours"));
		Assert.Equal(3, PlayerPrefs.GetInt("CompteurOeufRecolte"));
		Assert.True(player.Oeuf_03.renderer.enabled);
		Assert.Empty(Eggs());

		// A 6-unit layer-18 body centred on the player overlaps it at once, so within 0.1 s the
		// three eggs break into BreakingEgg_03 and both counts drop to 0.
		GameObject enemy = Box("Ennemi", player.transform.position, new Vector3(6, 6, 6), true);
		enemy.layer = 18;
		enemy.AddComponent<scriptEnnemiCorps>();
		Host.Run(0.1f);
		Assert.Equal(0, PlayerPrefs.GetInt("CompteurOeufEnCours"));
		Assert.Equal(0, PlayerPrefs.GetInt("CompteurOeufRecolte"));
		Assert.False(player.Oeuf_01.renderer.enabled);
		Assert.NotNull(GameObject.Find("BreakingEgg_03(Clone)"));
	}

	[Fact]
	public void AnEggTouchedWhileThreeAreCarriedStaysUntilTheyAreDelivered()
	{
		Start(eggTarget: 10);
		PlayerPrefs.SetInt("CompteurOeufEnCours", 3);
		PlayerPrefs.SetInt("CompteurOeufRecolte", 3);
		GameObject egg = Eggs().Single();
		// With three eggs carried, touching another egg neither collects it nor removes it.
		player.transform.position = egg.transform.position;
		Host.Run(0.1f);
		Assert.Equal(3, PlayerPrefs.GetInt("CompteurOeufEnCours"));
		Assert.Equal(3, PlayerPrefs.GetInt("CompteurOeufRecolte"));
		Assert.False(egg == null);
		player.transform.position = new Vector3(100, 0, 0);
		Host.Run(0.1f);
		// A visit to x 100 delivers the three eggs, after which the same egg can be caught and
		// collected becomes 4.
		Assert.Equal(0, PlayerPrefs.GetInt("CompteurOeufEnCours"));
		player.transform.position = egg.transform.position;
		Host.Run(0.1f);
		Assert.Equal(1, PlayerPrefs.GetInt("CompteurOeufEnCours"));
		Assert.Equal(4, PlayerPrefs.GetInt("CompteurOeufRecolte"));
		Assert.True(egg == null);
	}

	[Theory]
	[InlineData(1, 300f, "Poulet_Catch_Egg")]
	[InlineData(2, 700f, "Poulet_Catch_Egg2")]
	[InlineData(3, 1500f, "Poulet_Catch_Egg3")]
	public void BringingEggsToTheChickenScoresByCountAndAddsUp(int carried, float points, string clip)
	{
		Start(eggTarget: 10);
		for (int delivery = 1; delivery <= 2; delivery++)
		{
			PlayerPrefs.SetInt("CompteurOeufEnCours", carried);
			player.transform.position = new Vector3(100, 0, 0);
			Host.Run(0.1f);
			Assert.Equal(points * delivery, PlayerPrefs.GetFloat("NombrePointsOeufs"));
			// Each delivery lowers the eggs left by the number carried, for example 10 - 3 * 2 = 4
			// after the second trip with three.
			Assert.Equal(10 - carried * delivery, level.EggsLeft.score);
			Assert.Equal(clip, level.Skull.GetComponent<tk2dAnimatedSprite>().lastPlayed);
			Assert.Equal(0, PlayerPrefs.GetInt("CompteurOeufEnCours"));
			// Leaving to x -60 ends the overlap, so the next loop's visit counts as a new
			// delivery.
			player.transform.position = new Vector3(-60, 0, 0);
			Host.Run(0.1f);
		}
	}

	[Fact]
	public void WithNoEggTheChickenGivesNothingAndTheLastEggsWin()
	{
		Start(eggTarget: 2);
		player.transform.position = new Vector3(100, 0, 0);
		Host.Run(0.1f);
		Assert.Equal(0f, PlayerPrefs.GetFloat("NombrePointsOeufs"));
		Assert.Equal(2, level.EggsLeft.score);
		// The move to x 60 ends the empty visit before the second delivery is tested.
		player.transform.position = new Vector3(60, 0, 0);
		Host.Run(0.1f);
		PlayerPrefs.SetInt("CompteurOeufEnCours", 2);
		player.transform.position = new Vector3(100, 0, 0);
		// Delivering the last two eggs of a target of 2 sets the win flag.
		Host.Run(0.5f);
		Assert.Equal(1f, PlayerPrefs.GetFloat("On_A_Gagner_Un_Niveau"));
	}

	[Fact]
	public void OnABonusLevelADeliveryDropsThePlankAndMovesTheNextTrigger()
	{
		Start(eggTarget: 10);
		GameObject plank = Make("LaPlanche");
		plank.transform.localPosition = new Vector3(0, 30, 0);
		level.Delivery.Niveau_Bonus = true;
		level.Delivery.nombreOeufsNiveauBonus = 1;
		PlayerPrefs.SetInt("CompteurOeufEnCours", 1);
		player.transform.position = new Vector3(100, 0, 0);
		Host.Run(0.1f);
		// On a bonus level one delivery drops the plank from 30 to 0, moves trigger 1 and raises
		// the bonus egg target from 1 to 2.
		Assert.Equal(0f, plank.transform.localPosition.y);
		Assert.Equal(new Vector3(0.5036674f, 10.28902f, 0f), level.Triggers[1].localPosition);
		Assert.Equal(2, level.Delivery.nombreOeufsNiveauBonus);
	}

	[Fact]
	public void EggsSpawnAtTheScenarioTriggersInTurnAndNotWhileThreeAreCarried()
	{
		Start();
		Random.seed = 7;
		foreach (GameObject egg in Eggs()) Object.Destroy(egg);
		Host.Frame();
		for (int i = 0; i < 4; i++)
		{
			level.Manager.InstantiateStars();
			int n = PlayerPrefs.GetInt("TriggerOeufEnCours");
			// Spawns alternate between triggers 5 to 8 and 1 to 3 (1-based n), and each egg is
			// placed 1000 to the right of its trigger.
			Assert.InRange(n, i % 2 == 0 ? 5 : 1, i % 2 == 0 ? 8 : 3);
			Assert.Equal(level.Triggers[n - 1].position.x + 1000, Eggs().Last().transform.position.x);
		}
		PlayerPrefs.SetInt("CompteurOeufEnCours", 3);
		level.Manager.InstantiateStars();
		// With three eggs carried the call adds nothing, so four eggs remain.
		Assert.Equal(4, Eggs().Length);
		// Hurt while carrying three: the egg goes to Trigger0(n + 1), Trigger09 included.
		level.Manager.systemEggScenario[0] = new ClassEggScenario { NumeroPremierTrigger = 8, NumeroDernierTrigger = 8 };
		level.Manager.Liste = 0;
		level.Manager.InstantiateStarsQdOnSeFaitToucher();
		Assert.Equal(level.Triggers[8].position.x + 1000, Eggs().Last().transform.position.x);
	}

	[Fact]
	public void TheEggTestPutsAStarOnEachTriggerPresent()
	{
		Start();
		foreach (GameObject egg in Eggs()) Object.Destroy(egg);
		// One trigger is destroyed before the egg test runs, so it places seven stars, one of them
		// exactly on Triggers[7].
		Object.Destroy(level.Triggers[3].gameObject);
		Host.Frame();
		Make<_ScriptEggTest>("EggTest");
		Host.Frame();
		Assert.Equal(7, Eggs().Length);
		Assert.Contains(Eggs(), e => e.transform.position == level.Triggers[7].position);
	}

	[Fact]
	public void AHurtWithTwoEggsBreaksThemSpinsBlinksAndPushesBack()
	{
		Start();
		PlayerPrefs.SetInt("CompteurOeufEnCours", 2);
		PlayerPrefs.SetInt("CompteurOeufRecolte", 5);
		player.Oeuf_01.renderer.enabled = player.Oeuf_02.renderer.enabled = true;
		float x = player.transform.position.x;
		player.EjectionPlayerF();
		Host.Frame();
		Assert.NotNull(GameObject.Find("BreakingEgg_02(Clone)"));
		Assert.False(player.Oeuf_01.renderer.enabled || player.Oeuf_02.renderer.enabled);
		Assert.Equal(0, PlayerPrefs.GetInt("CompteurOeufEnCours"));
		// Collected falls from 5 to 3 by the two carried eggs, while the player spins, tints to
		// (1, 0.5, 0.5, 0.5) and ignores layer 18.
		Assert.Equal(3, PlayerPrefs.GetInt("CompteurOeufRecolte"));
		Assert.True(player.DessinPlayer.GetComponent<scriptDessinPerso>().LePersoFaitRotation);
		Assert.Equal(new Color(1f, 0.5f, 0.5f, 0.5f), player.DessinPlayer.GetComponent<tk2dSprite>().color);
		Assert.True(Physics.GetIgnoreLayerCollision(9, 18));
		Host.Run(0.3f);
		// Facing right, the push is to the left.
		Assert.True(player.transform.position.x < x - 5);
		Host.Run(1.3f);
		// By 1.6 s the layer 9/18 collisions and the white colour are back.
		Assert.False(Physics.GetIgnoreLayerCollision(9, 18));
		Assert.Equal(Color.white, player.DessinPlayer.GetComponent<tk2dSprite>().color);
	}

	[Theory]
	[InlineData("EjectionPlayerSansPerdreOeufs", -1)]
	[InlineData("EjectionPlayerFPorteGauche", -1)]
	[InlineData("EjectionPlayerFPorteDroite", 1)]
	public void NoLossAndDoorPushesKeepTheEggs(string push, int side)
	{
		Start();
		PlayerPrefs.SetInt("CompteurOeufEnCours", 2);
		float x = player.transform.position.x;
		player.SendMessage(push);
		Host.Run(0.3f);
		Assert.Equal(2, PlayerPrefs.GetInt("CompteurOeufEnCours"));
		Assert.True((player.transform.position.x - x) * side > 5);
	}

	[Fact]
	public void LosingShowsTheLoseScreenAfterAFifthOfASecondAndStopsThePlayer()
	{
		Start();
		level.Manager.SendMessage("YouLose");
		Host.Run(0.1f);
		// The lose screen is absent at 0.1 s and present at 0.3 s, and by then the player is
		// disabled with speed 0 and the timer stopped.
		Assert.Null(GameObject.Find("MenuScoreYouLose(Clone)"));
		Host.Run(0.2f);
		Assert.NotNull(GameObject.Find("MenuScoreYouLose(Clone)"));
		Assert.False(player.enabled);
		Assert.Equal(0f, player.speed);
		Assert.True(level.Timer.stopTimerB);
	}

	[Fact]
	public void WhenTimeIsNotCountedLosingOnlyHidesTheHurrySign()
	{
		PlayerPrefs.SetInt("ModeDifficulte", 0);
		level = Level.Build();
		// With LeTempsEstPasPrisEnCompte set to 1, YouLose hides objHurry, shows no menu and
		// leaves the player enabled.
		level.Manager.LeTempsEstPasPrisEnCompte = 1;
		GameObject hurry = Make("HurryUp(Clone)", typeof(Renderer));
		level.Manager.objHurry = hurry;
		Host.Frame();
		level.Manager.SendMessage("YouLose");
		Host.Run(0.5f);
		Assert.False(hurry.renderer.enabled);
		Assert.Null(GameObject.Find("MenuScoreYouLose(Clone)"));
		Assert.True(level.Player.enabled);
	}

	[Fact]
	public void WinningSavesTheTimeLeftClearsTheEggsAndShowsTheScore()
	{
		Start();
		Host.Run(2f);
		level.Manager.SendMessage("YouWin");
		Assert.Equal(1f, PlayerPrefs.GetFloat("On_A_Gagner_Un_Niveau"));
		// YouWin stores the timer's score times 100 at once; the eggs are cleared by the next
		// frame and the menu appears by 0.3 s.
		Assert.Equal(level.Timer.score * 100f, PlayerPrefs.GetFloat("TimeRestantDuNiveauEnCours"));
		Host.Frame();
		Assert.Empty(Eggs());
		Host.Run(0.3f);
		Assert.NotNull(GameObject.Find("MenuScore(Clone)"));
		Assert.False(player.enabled);
		Host.Run(2f);
		// Two seconds after the win, the saved time still equals the timer's score times 100.
		Assert.Equal(PlayerPrefs.GetFloat("TimeRestantDuNiveauEnCours"), level.Timer.score * 100f);
	}
}
