/*
 * Checks pickups, lamps and bonus throwers against PlayerPrefs score keys, plank heights and the
 * rigidbodies they launch. Pickup builds a trigger pickup, its scene sound manager and the
 * player's touch box, and Touch moves that box onto it. Thrown registers tagged prefab bodies that
 * throwers clone, and Throws gathers the live tagged ones to read counts and velocities. Random
 * throw tests loop over seeds with Host.Reset between runs, so every run starts from an empty
 * scene.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

// Coins and items score, sound and raise the plank; bonus throws; bonus lamps.
public class ItemsTests : Play
{
	/// <summary>
	/// The tag is set before the object becomes a prefab, so Throws can find the thrown bodies by
	/// tag "Thrown".
	/// </summary>
	static Rigidbody Thrown(string name)
	{
		GameObject go = Make(name, typeof(Rigidbody));
		go.tag = "Thrown";
		return Host.Prefab(go).rigidbody;
	}

	static Rigidbody[] Throws() { return GameObject.FindGameObjectsWithTag("Thrown").Select(g => g.rigidbody).ToArray(); }

	// A pickup at x that the player's touch trigger reaches, in a level with its sound objects.
	static scriptKillTheBomb Pickup(float x, bool explosion = true)
	{
		var clip = Make<scriptAudioGestion>("SceneManager", typeof(AudioSource));
		clip.AudioCatchCoin = new AudioClip("coin");
		var pickup = Make<scriptKillTheBomb>("Piece");
		pickup.transform.position = new Vector3(x, 0, 0);
		pickup.gameObject.AddComponent<BoxCollider>().isTrigger = true;
		// The same bool is assigned to both flags, so the pickup counts as a coin and a bonus.
		pickup.objPiece = pickup.objBonus = true;
		pickup.parent = Make("G_Piece");
		// Leaving out the Explosion prefab is the case in which a touched pickup stays and scores
		// nothing.
		if (explosion) pickup.Explosion = Host.Prefab(Make("Explosion")).transform;
		Box("PlayerTriggerTouch", Vector3.zero, Vector3.one, true);
		return pickup;
	}

	/// <summary>
	/// One frame runs before the touch box moves, so the overlap starts on a later frame after the
	/// pickup's start-up.
	/// </summary>
	static void Touch(Component pickup)
	{
		Host.Frame();
		GameObject.Find("PlayerTriggerTouch").transform.position = pickup.transform.position;
	}

	[Fact]
	public void ACoinScoresTenWithItsSoundAndRaisesThePlankThatStartsTheLamp()
	{
		var lamp = Make<scriptLampeBonus1>("LaPlanche", typeof(Renderer), typeof(BoxCollider));
		lamp.transform.localPosition = new Vector3(0, 15.8f, 0);
		lamp.objPlancheBonus = Make("PlancheBonus").transform;
		scriptKillTheBomb coin = Pickup(5);
		coin.TempsAvantInstantiation = 1;
		Touch(coin);
		// TempsAvantInstantiation is 1, so the score is still 0 at 0.9 s and 10 at 1.1 s.
		Host.Run(0.9f);
		Assert.Equal(0, PlayerPrefs.GetFloat("ScoreCoinsDuNiveauEnCours"));
		Host.Run(0.2f);
		Assert.Equal(10, PlayerPrefs.GetFloat("ScoreCoinsDuNiveauEnCours"));
		Assert.Contains("sound: coin on SceneManager", Host.Log);
		// The plank named LaPlanche rises from 15.8 to 16.1, and its lamp component later hides
		// itself and moves PlancheBonus from about 16 up to 34 by 2.6 s.
		Assert.Equal(16.1f, lamp.transform.localPosition.y, 4);
		Assert.False(coin || coin.parent);
		Assert.True(GameObject.Find("Explosion(Clone)"));
		Host.Run(1);
		Assert.False(lamp.renderer.enabled || lamp.collider.enabled);
		Assert.Equal(16, lamp.objPlancheBonus.localPosition.y, 0);
		Host.Run(1.5f);
		Assert.Equal(34, lamp.objPlancheBonus.localPosition.y);
	}

	[Theory]
	[InlineData(0, 16f, 16f, null)]
	[InlineData(1, 0f, 0.6f, "Score/G_Points_Items")]
	[InlineData(2, 15.8f, 16.4f, "Score/G_Points_Items2")]
	[InlineData(3, 16f, 16f, "Score/G_Points_Items3")]
	public void AnItemAddsItsPointsWithItsPopupAndRaisesThePlankUntil16(int category, float from, float to, string popup)
	{
		if (popup != null) Host.Prefab(Make("Popup"), popup).tag = "Popup";
		GameObject plank = Make("LaPlanche");
		plank.transform.localPosition = new Vector3(0, from, 0);
		scriptKillTheBomb item = Pickup(5);
		item.Item = category > 0;
		item.CategoriePoints = category;
		item.nombrePointsAjouteAuScore = 250;
		Touch(item);
		Host.Frame();
		Assert.Equal(to, plank.transform.localPosition.y, 4);
		Assert.Equal(250, PlayerPrefs.GetFloat(category > 0 ? "ItemRecupereDuNiveauEnCours" : "ScoreCoinsDuNiveauEnCours"));
		Assert.Equal(popup != null, GameObject.FindWithTag("Popup"));
	}

	[Fact]
	public void WithoutAnExplosionATouchedPickupStaysAndScoresNothing()
	{
		scriptKillTheBomb coin = Pickup(5, false);
		Touch(coin);
		Host.Run(1);
		Assert.True(coin);
		Assert.Equal(0, PlayerPrefs.GetFloat("ScoreCoinsDuNiveauEnCours"));
	}

	[Fact]
	public void ABombTouchingALampHidesItAndRaisesItsPlankFifteen()
	{
		var lamp = Make<scriptLampeBonus>("Lampe", typeof(Renderer));
		lamp.gameObject.AddComponent<BoxCollider>().isTrigger = true;
		lamp.tag = "LampeBonus";
		lamp.objPlancheBonus = Make("PlancheBonus").transform;
		lamp.objPlancheBonus.position = new Vector3(0, 4, 0);
		Box("Bombe", new Vector3(0, 0.5f, 0), Vector3.one).AddComponent<scriptKillTheBomb>();
		// The bomb box overlaps the lamp trigger: by 0.5 s the lamp is hidden and the plank is
		// rising from 4, reaching 19 (4 + 15) by 1.1 s.
		Host.Run(0.5f);
		Assert.False(lamp.renderer.enabled || lamp.collider.enabled);
		Assert.Equal(11.5f, lamp.objPlancheBonus.position.y, 0);
		Host.Run(0.6f);
		Assert.Equal(19, lamp.objPlancheBonus.position.y);
	}

	[Theory]
	[InlineData(typeof(scriptEjectionBonus), new float[] { -27, 0, 27 }, 0, 2)]
	[InlineData(typeof(scriptEjectionBonusEnnemi), new float[] { -27, 27 }, 1, 1)]
	public void ABoxThrowsUpwardWithAtMostTwoBonusesAndAnEnemyOneCoinOneBonus(Type type, float[] xs, int least, int most)
	{
		var seen = new bool[3];
		// Thirty seeds cover the random choices; each run resets the host, so only the current
		// box's throws are found.
		for (int seed = 0; seed < 30; seed++)
		{
			Host.Reset();
			UnityEngine.Random.seed = seed;
			dynamic box = Make("Caisse").AddComponent(type);
			box.projectile_01 = Thrown("B1"); box.projectile_02 = Thrown("B2"); box.projectile_03 = Thrown("B3");
			box.projectile_04 = Thrown("B4"); box.projectile_05 = Thrown("B5"); box.projectile_Coin = Thrown("Coin");
			Host.Frame();
			Rigidbody[] thrown = Throws();
			// The bonus box throws three bodies at x -27, 0 and 27, and the enemy box throws two
			// at -27 and 27, all with y velocity 90.
			Assert.Equal(xs, thrown.Select(t => (float)Math.Round(t.velocity.x)).OrderBy(x => x).ToArray());
			Assert.All(thrown, t => Assert.Equal(90, t.velocity.y));
			int bonuses = thrown.Count(t => t.name != "Coin(Clone)");
			Assert.InRange(bonuses, least, most);
			seen[bonuses] = true;
			Host.Run(0.7f);
			Assert.False(GameObject.Find("Caisse"));
			Assert.False(Physics.GetIgnoreLayerCollision(9, 13));
		}
		// At least one seed must reach the most bonuses allowed, so that upper case is known to
		// happen.
		Assert.True(seen[most]);
	}

	[Theory]
	[InlineData(0)]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	public void BrokenEggsAreThrownByTheirCount(int count)
	{
		var eggs = Make<scriptEjectionEggCasse>("EggCasse");
		eggs.projectile = Thrown("Egg");
		eggs.nombreOeufEjecte = count;
		Host.Frame();
		Assert.Equal(count, Throws().Length);
		// The thrower destroys itself in the same frame it throws its count of eggs, including
		// zero.
		Assert.False(eggs);
	}

	[Fact]
	public void PiecesFlyLeftAndRightAtOneToOneAndAHalfTimesTheForce()
	{
		var pieces = Make<scriptEjectionPieces>("Pieces");
		pieces.projectile_01 = Thrown("P1"); pieces.projectile_02 = Thrown("P2"); pieces.projectile_03 = Thrown("P3");
		Host.Frame();
		Rigidbody[] thrown = Throws();
		Assert.Equal(2, thrown.Length);
		Assert.All(thrown, t => Assert.InRange(t.velocity.y, 90, 135));
		// Two of the three pieces fly, with y between 90 and 135 (1 to 1.5 times 90) and x at ±0.3
		// of y, so the horizontal speed scales with the vertical.
		Assert.Equal(new[] { -0.3f, 0.3f }, thrown.Select(t => (float)Math.Round(t.velocity.x / t.velocity.y, 2)).OrderBy(x => x));
		Host.Run(0.3f);
		Assert.False(pieces);
	}

	[Theory]
	[InlineData(true, 1)]
	[InlineData(false, 0)]
	public void ASpecialLevelDropComesAtStartOnlyInAutoModeElseOnDemand(bool auto, int atStart)
	{
		var drop = Make<scriptEjectionBonusNiveauSpe>("Drop", typeof(AudioSource));
		drop.ModeAuto = auto;
		drop.projectile_01 = Thrown("B1"); drop.projectile_02 = Thrown("B2"); drop.projectile_03 = Thrown("B3");
		drop.projectile_04 = Thrown("B4"); drop.projectile_05 = Thrown("B5"); drop.projectile_Coin = Thrown("Coin");
		Host.Frame();
		Assert.Equal(atStart, Throws().Length);
		// Piece() throws one more body on demand in either mode.
		drop.Piece();
		Assert.Equal(atStart + 1, Throws().Length);
	}
}
