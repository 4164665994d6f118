/*
 * Presses the game's buttons as a touch would. It then checks the calls logged by the billing,
 * leaderboard and ad components and the PlayerPrefs they leave. Press sends the press coroutine
 * and runs 0.5 s. Calls filters the Host log by a service prefix, so a test expecting no call
 * asserts an empty result.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The store, the leaderboard and ads: the game's buttons and scripts against the service stand-ins.
public class ServicesTests : Play
{
	/// <summary>
	/// Runs a frame after applying the flags, so the button's start code sees them before any
	/// press.
	/// </summary>
	static tk2dButton Button(string name, System.Action<tk2dButton> flags)
	{
		var button = Make<tk2dButton>(name);
		flags(button);
		Host.Frame();
		return button;
	}

	// As Touch1 does for a touch on a "Bouton" collider; the press fires once the finger is gone.
	static void Press(tk2dButton button)
	{
		button.gameObject.SendMessage("coHandleButtonPress", 0);
		Host.Run(0.5f);
	}

	static string[] Calls(string service) { return Host.Log.Where(l => l.StartsWith(service + ":")).ToArray(); }

	[Theory]
	[InlineData(false, 1, "billing: AchatJeuComplet (unpaid)")]
	[InlineData(true, 1, "billing: RestoreAchat (unpaid)")]
	[InlineData(false, 0, null)]
	[InlineData(true, 0, null)]
	public void BuyAndRestoreReachBillingOnlyOnlineAndBuyNothing(bool restore, int online, string call)
	{
		// Two billing components exist under these names, yet each online row expects exactly one
		// billing entry.
		Make<BillingStandIn>("ui");
		Make<BillingStandIn>("GUIi");
		GameObject cover = Make("Ecran", typeof(Renderer));
		cover.transform.localPosition = new Vector3(0, 1000, 0);
		cover.renderer.enabled = false;
		// Offline, neither button logs anything. Online, buy logs AchatJeuComplet and restore logs
		// RestoreAchat, both unpaid, so the bought key is never written.
		PlayerPrefs.SetInt("ConnectionInternetEnabled", online);
		tk2dButton button = Button("Acheter", b => { b.InApps = !restore; b.InAppsRedownLoad = restore; b.Ecran_Anti_Deplacement_Pendant_Achat = cover; });

		Press(button);

		Assert.Equal(call == null ? new string[0] : new[] { call }, Calls("billing"));
		Assert.False(PlayerPrefs.HasKey("MerciPourAvoirAcheteLeJeu"));
		// Only an online restore moves the cover from y 1000 to 36 and turns its renderer on.
		bool shown = restore && online == 1;
		Assert.Equal(shown ? 36 : 1000, cover.transform.localPosition.y);
		Assert.Equal(shown, cover.renderer.enabled);
		Assert.Empty(Host.Errors);
	}

	[Theory]
	[InlineData(true, 3f)]
	[InlineData(false, 0f)]
	public void ThankYouShowsEachPanelForOneAndAHalfSecondsThenClosesTheStore(bool panels, float closes)
	{
		GameObject thanks = panels ? Make("ThankYou") : null, inGame = panels ? Make("ThankYouInGame") : null;
		GameObject promo = Make("Store_InGame_Promo(Clone)"), store = Make("Store(Clone)");
		var thankYou = Make<C_ThankYou>("Store_Achat");
		Host.Frame();

		// With panels, ThankYou is placed at once. ThankYouInGame stays at zero at 1.4 s and is
		// placed by 1.6 s, and the store closes between 2.9 and 3.1 s. Without panels, the store
		// and the promo are gone within 0.2 s. Either way a main menu group is instantiated.
		thankYou.SendMessage("ThankYou");
		if (panels)
		{
			Assert.Equal(new Vector3(5.982056f, -0.65f, -82.29826f), thanks.transform.localPosition);
			Host.Run(1.4f);
			Assert.Equal(Vector3.zero, inGame.transform.localPosition);
			Host.Run(0.2f);
			Assert.Equal(new Vector3(-2f, -4.121368f, -132f), inGame.transform.localPosition);
			Host.Run(closes - 1.7f);
			Assert.True(store != null);
		}
		Host.Run(0.2f);

		Assert.True(store == null);
		Assert.True(promo == null);
		Assert.NotNull(GameObject.Find("Goupe_Main_Menu(Clone)"));
		Assert.Empty(Host.Errors);
	}

	[Theory]
	[InlineData(0, 1010)]
	[InlineData(1, 10)]
	public void BetaUnlockBuysTheGameOpensTheBisLevelsAndRemovesThePromo(int iPad, float pubY)
	{
		PlayerPrefs.SetInt("VersionIPad", iPad);
		GameObject promo = Make("Store_InGame_Promo(Clone)"), pub = Make("Pub");
		pub.transform.localPosition = new Vector3(0, 10, 0);

		// The beta unlock writes "Achete" and opens the Bis levels of 9 and 18 in modes 0 and 1.
		// With VersionIPad at 0, Pub moves from y 10 to 1010; with 1, it stays at 10.
		Press(Button("Beta", b => b.DebloqueBetaTest = true));

		Assert.Equal("Achete", PlayerPrefs.GetString("MerciPourAvoirAcheteLeJeu"));
		foreach (string key in new[] { "18Bis0", "09Bis0", "18Bis1", "09Bis1" })
			Assert.Equal("NiveauDeverouille", PlayerPrefs.GetString("Unlock_Levels/Prefab/Level_" + key));
		Assert.Equal(pubY, pub.transform.localPosition.y);
		Assert.True(promo == null);
	}

	[Theory]
	[InlineData("Level_18(Clone)", "", true)]
	[InlineData("Level_18(Clone)", "Achete", false)]
	[InlineData("Level_17(Clone)", "", false)]
	public void LevelEighteenUnboughtStopsTheGateAndShowsTheStorePromo(string level, string bought, bool promo)
	{
		PlayerPrefs.SetString("NiveauEnCours", level);
		PlayerPrefs.SetString("MerciPourAvoirAcheteLeJeu", bought);
		GameObject gate = Make("HerseHerse", typeof(Animation)), bullet = Make("EPointDeDepartProjectile");
		gate.animation.Play("herse");
		Make<scriptPromoLevelDixHuit>("Promo");

		// Only level 18 without "Achete" stops the gate animation, destroys the projectile start
		// object and opens the promo. With "Achete", or on level 17, all three are left alone.
		Host.Frame();

		Assert.Equal(!promo, gate.animation.isPlaying);
		Assert.Equal(!promo, bullet != null);
		Assert.Equal(promo, GameObject.Find("Store_InGame_Promo(Clone)") != null);
	}

	[Theory]
	[InlineData(0, "Points 1500", "ShowGC")]
	[InlineData(1, "PointsSpicy 1300", "ShowGC_Spicy")]
	[InlineData(2, "PointsUltraSpicy 800", "ShowGC_UltraSpicy")]
	public void GameCenterSendsTheModesTotalOfBestScores(int mode, string points, string show)
	{
		// Mode totals: 1200 + 300 = 1500 in mode 0; 1000 + 250 + 50 = 1300 in spicy; 700 + 100 =
		// 800 in ultra spicy. The 5000 under UltraSpicy Level_60 is not counted. Only the played
		// mode's slot of scores is set, and the others stay 0.
		var board = Make<LeaderboardStandIn>("SceneManager");
		PlayerPrefs.SetInt("ModeDifficulte", mode);
		PlayerPrefs.SetFloat("BestScore_Level_03(Clone)", 1200);
		PlayerPrefs.SetFloat("BestScore_NiveauBonusUnivers02(Clone)", 300);
		PlayerPrefs.SetFloat("BestScore_Spicy_Level_12(Clone)", 1000);
		PlayerPrefs.SetFloat("BestScore_Spicy_Level_Spicy_02(Clone)", 250);
		PlayerPrefs.SetFloat("BestScore_Spicy_NiveauBonusUnivers06(Clone)", 50);
		PlayerPrefs.SetFloat("BestScore_UltraSpicy_Level_59(Clone)", 700);
		PlayerPrefs.SetFloat("BestScore_UltraSpicy_Level_60(Clone)", 5000);
		PlayerPrefs.SetFloat("BestScore_UltraSpicy_NiveauBonusUnivers01(Clone)", 100);

		Press(Button("GameCenter", b => b.GameCenter = true));

		// The points report is logged before the show request, and the show request is logged as
		// not signed in.
		Assert.Equal(new[] { "leaderboard: " + points, "leaderboard: " + show + " (not signed in)" }, Calls("leaderboard"));
		Assert.Equal(new[] { 1500f, 1300f, 800f }.Select((s, m) => m == mode ? s : 0), board.scores);
	}

	[Fact]
	public void EverySecondCurtainAsksForAnAd()
	{
		Make<AdBuddizStandIn>("AdBuddiz");
		Host.Prefab(Make("Rideau", typeof(scriptRideau)), "Rideau");
		tk2dButton replay = Button("Replay", b => b.ReloadLevel = true);

		// The first curtain only raises CompteurPub to 1; the second shows an ad and resets it to
		// 0.
		Press(replay);
		Assert.Empty(Calls("AdBuddiz"));
		Assert.Equal(1, PlayerPrefs.GetInt("CompteurPub"));

		Press(replay);
		Assert.Equal(new[] { "AdBuddiz: ShowAdBud" }, Calls("AdBuddiz"));
		Assert.Equal(0, PlayerPrefs.GetInt("CompteurPub"));
	}

	[Theory]
	[InlineData("Univers_Cadenas_L03", 0, "Levels/Prefab/Level_18Bis", "Menu_Proposer_Ads", 331.7271f, 5, 7)]
	[InlineData("U1_02_B", -714.5292f, "Levels/Prefab/Level_Spicy_02", "Menu_Proposer_Ads_Level", 331.7271f, 5, 7)]
	[InlineData("U1_05", -700, "Levels/Prefab/Level_05", "Menu_Proposer_Ads_Level", 1045, 34, -299.882f)]
	[InlineData("U1_01", 0, "", null, 0, 0, 0)]
	public void ALockedLevelOffersAnAdToOpenIt(string padlock, float groupX, string level, string menu, float x, float y, float z)
	{
		// Both offer menus are prefabs at (0, 5, 7). Rows 1 and 2 end with only x changed, to
		// 331.7271. Row 3's offer lands at (1045, 34, −299.882). U1_01 writes empty keys and opens
		// no menu.
		foreach (string path in new[] { "Menu_Proposer_Ads", "Menu_Proposer_Ads_Level" })
			Host.Prefab(Make(path), path).transform.position = new Vector3(0, 5, 7);
		Make("Groupe_Level_01_09(Clone)").transform.position = new Vector3(groupX, 0, 0);
		var touch = Make<Touch1>("GUI");

		// CheckPub records the level to open after the ad and the padlock's name, then
		// instantiates the matching offer menu.
		touch.CheckPub(padlock);

		Assert.Equal(level, PlayerPrefs.GetString("Niveau_A_Debloque_Apres_Pub"));
		Assert.Equal(menu == null ? "" : padlock, PlayerPrefs.GetString("Quel_Cadenas_A_Deverouiller"));
		GameObject offer = GameObject.Find(menu + "(Clone)");
		Assert.Equal(menu != null, offer != null);
		if (offer != null) Assert.Equal(new Vector3(x, y, z), offer.transform.position);
	}

	[Theory]
	[InlineData(true, "AdBuddiz: ShowAdBuddiz Pub_Oui")]
	[InlineData(false, "GameAds: Supprimer_Ecran_Question_Pub False")]
	public void TheAdQuestionsYesShowsAnAdAndNoClosesIt(bool yes, string call)
	{
		Make<AdBuddizStandIn>("AdBuddiz");
		Make<GameAdsStandIn>("GameAds");

		// Only one service logs: yes asks AdBuddiz for an ad tagged Pub_Oui, and no sends
		// Supprimer_Ecran_Question_Pub with False to GameAds.
		Press(Button(yes ? "Pub_Oui" : "Pub_Non", b => { b.Voir_Une_Pub_Yes = yes; b.Voir_Une_Pub_No = !yes; }));

		Assert.Equal(new[] { call }, Host.Log.Where(l => l.StartsWith("AdBuddiz:") || l.StartsWith("GameAds:")));
		Assert.Empty(Host.Errors);
	}
}
