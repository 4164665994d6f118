/*
 * Sets up a player, enemies made of trigger parts, and patrol or switch triggers, then runs
 * simulated time to check hurts, stomps, respawns, turns and bounces. Player and Enemy build the
 * shared rig: the player is on layer 9 and has jump, foot and touch triggers; the enemy is on
 * layer 18, and its Corps part hurts while its Tete part is stomped. Tests read positions,
 * Direction and PlayerPrefs egg counts, and PlayerPrefs such as ModeDifficulte are set before
 * building so the components see them. The first test checks the logo's removal time and when the
 * main scene loads.
 */
using System;
using UnityEngine;
using Xunit;

// The logo and the first scene. Enemies patrol, hurt, die when stomped and come back.
public class EnemiesTests : Play
{
	/// <summary>
	/// Adds a trigger box offset vertically from the owner, on the owner's layer, with the given
	/// components, and parents it to the owner so it follows the owner's movement.
	/// </summary>
	static GameObject Part(GameObject owner, string name, float y, Vector3 size, params Type[] types)
	{
		GameObject part = Box(name, owner.transform.position + new Vector3(0, y, 0), size, true);
		part.layer = owner.layer;
		foreach (Type t in types) part.AddComponent(t);
		part.transform.parent = owner.transform;
		return part;
	}

	// The player standing on the ground at x, with what his Update and his hurts reach.
	static scriptPlayer Player(float x)
	{
		Box("Sol", new Vector3(0, -1, 0), new Vector3(400, 2, 4));
		GameObject go = Make("Player", typeof(CharacterController), typeof(AudioSource));
		go.tag = "Player";
		// Layer 9 is the player layer that later tests expect to stop ignoring collisions with
		// layers 13 and 18.
		go.layer = 9;
		go.transform.position = new Vector3(x, 1, 0);
		var p = go.AddComponent<scriptPlayer>();
		p.InitJumpSpeed = 10;
		p.OuSuisJe = "Autour";
		p.PlayerTriggerSaut = Part(go, "PlayerTriggerSaut", 0, Vector3.one, typeof(scriptPlayerTriggerSaut)).transform;
		p.PlayerTriggerPied = Part(go, "PlayerTriggerPied", -1, new Vector3(1, 0.4f, 1), typeof(scriptPiedPlayer)).transform;
		Part(go, "PlayerTriggerTouch", 0, new Vector3(1, 2, 1));
		p.DessinPlayer = Make("DessinPlayer", typeof(tk2dSprite), typeof(C_Perso_Clignotement), typeof(scriptDessinPerso)).transform;
		p.Oeuf_01 = Make("Oeuf_01", typeof(Renderer));
		p.Oeuf_02 = Make("Oeuf_02", typeof(Renderer));
		p.Oeuf_03 = Make("Oeuf_03", typeof(Renderer));
		return p;
	}

	// An enemy at x on layer 18: its body hurts, its head is stomped.
	static scriptEnnemiGlobal Enemy(float x, Type body = null)
	{
		GameObject e = Box("Ennemi", new Vector3(x, 1, 0), new Vector3(2, 2, 2), true);
		e.layer = 18;
		e.AddComponent<Rigidbody>();
		var g = e.AddComponent<scriptEnnemiGlobal>();
		// Bonus and Explosion are registered as prefabs, so a stomp creates "Bonus(Clone)" and
		// "Explosion(Clone)", which the tests find by name.
		g.obj_Bonus = Host.Prefab(Make("Bonus")).transform;
		g.Reaparition = Make("Reaparition", typeof(Renderer), typeof(tk2dAnimatedSprite), typeof(scriptPlayAnimWithTK2D));
		// The body type varies between scriptEnnemiCorps and scriptEnnemiHerse, so dynamic sets
		// Parent and audioClipHurt by name at run time.
		dynamic corps = Part(e, "Corps", -0.3f, new Vector3(2, 1.4f, 2), typeof(AudioSource)).AddComponent(body ?? typeof(scriptEnnemiCorps));
		corps.Parent = e;
		corps.audioClipHurt = new AudioClip("hurt");
		var tete = Part(e, "Tete", 0.8f, new Vector3(2, 0.4f, 2)).AddComponent<scriptEnnemiTete>();
		tete.Parent = e;
		tete.Ennemi_Explosion = Host.Prefab(Make("Explosion"));
		return g;
	}

	[Fact]
	public void TheLogoGoesAfterTwoSecondsAndTheMainSceneLoadsAfterThree()
	{
		GameObject logo = Make("Logo", typeof(LogoGA_TS));
		Make("Load", typeof(Load_Scene));
		// Totals are 1.9, 2.1, 2.9 and 3.1 s: the logo is gone between 1.9 and 2.1 s, and the
		// scene loads between 2.9 and 3.1 s.
		Host.Run(1.9f);
		Assert.True(logo);
		Host.Run(0.2f);
		Assert.False(logo);
		Host.Run(0.8f);
		Assert.Equal("", Application.loadedLevelName);
		Host.Run(0.2f);
		Assert.Equal("SceneTestPlatformer", Application.loadedLevelName);
	}

	[Fact]
	public void AnEnemyPatrolsHurtsThePlayerAndComesBackAfterAStomp()
	{
		scriptPlayer p = Player(5);
		scriptEnnemiGlobal g = Enemy(0);
		// These two layer-18 triggers at x -6 and x 12 bound the patrol, and Depart at x -3 is
		// where a respawn puts the enemy.
		Box("TriggerDroite", new Vector3(-6, 1, 0), Vector3.one, true).layer = 18;
		Box("TriggerGauche", new Vector3(12, 1, 0), Vector3.one, true).layer = 18;
		g.TriggerInit = Box("Depart", new Vector3(-3, 1, 0), Vector3.one).transform;
		Host.Run(1);
		// After one second the enemy starting at x 0 has reached x 2.88.
		Assert.Equal(2.88f, g.transform.position.x, 2);

		Host.Run(0.4f);
		Assert.Contains("sound: hurt on Corps", Host.Log);
		// By 1.4 s the enemy has reached the player at x 5: the hurt sound plays, the player is
		// thrown right and upward, and the enemy's x direction becomes -1.
		Assert.True(p.transform.position.x > 10 && p.transform.position.y > 2);
		Assert.Equal(-1, g.Direction.x);

		Host.Run(4);
		// lo and hi start at 0, inside both expected ranges, so 50 frames of patrol must reach
		// near each trigger to pass.
		float lo = 0, hi = 0;
		for (int i = 0; i < 50; i++)
		{
			Host.Frame();
			lo = Mathf.Min(lo, g.transform.position.x);
			hi = Mathf.Max(hi, g.transform.position.x);
		}
		Assert.InRange(lo, -6, -4.5f);
		Assert.InRange(hi, 10.5f, 12);
		Assert.Equal(10, Mathf.Abs(g.Direction.x));

		Vector3 at = g.transform.position;
		// Placing the player 2 units above the enemy's centre puts its foot trigger on the Tete
		// part.
		p.transform.position = at + new Vector3(0, 2, 0);
		Host.Frame();
		// The bonus spawns 0.06 of the enemy's direction away from where the enemy died, and the
		// enemy is parked at 1000, 1000.
		Assert.Equal(at.x + 0.06f * g.Direction.x, GameObject.Find("Bonus(Clone)").transform.position.x, 3);
		Assert.True(GameObject.Find("Explosion(Clone)"));
		Assert.Equal(new Vector3(1000, 1000, 0), g.transform.position);
		Host.Run(0.2f);
		Assert.True(p.transform.position.y > at.y + 3);
		// 10.9 s after the stomp the respawn clip plays, and 0.2 s later the enemy is back at
		// Depart heading +1; this matches the 10 s wait in difficulty mode 0.
		Host.Run(10.7f);
		Assert.Equal("Respawn", g.Reaparition.GetComponent<tk2dAnimatedSprite>().lastPlayed);
		Host.Run(0.2f);
		Assert.Equal(-3, g.transform.position.x, 0);
		Assert.Equal(1, g.Direction.x);
	}

	[Theory]
	[InlineData(0, 10)]
	[InlineData(1, 5)]
	[InlineData(2, 2)]
	public void AStompedEnemyWaitsByModeThenReturnsToItsStart(int mode, int wait)
	{
		PlayerPrefs.SetInt("ModeDifficulte", mode);
		Player(0).transform.position = new Vector3(0, 3, 0);
		scriptEnnemiGlobal g = Enemy(0);
		g.positionInit = new Vector3(-3, 1, 0);
		g.initRotation = 180;
		// At wait + 0.9 s the enemy is still parked at x 1000; 0.2 s later it is at positionInit
		// with initRotation applied.
		Host.Run(wait + 0.9f);
		Assert.Equal(1000, g.transform.position.x);
		Host.Run(0.2f);
		Assert.Equal(-3, g.transform.position.x, 0);
		Assert.Equal(180, g.transform.eulerAngles.y, 2);
	}

	[Theory]
	[InlineData(typeof(scriptEnnemiCorps), false, true, true, 0)]
	[InlineData(typeof(scriptEnnemiHerse), false, false, true, 0)]
	[InlineData(typeof(scriptEnnemiHerse), true, true, true, 2)]
	[InlineData(typeof(scriptEnnemiCorps), true, false, false, 2)]
	public void ABodyOrSpikeHurtsWithEggLossAndADoorPushesOnlyWithoutLoss(Type body, bool door, bool noLoss, bool pushed, int eggs)
	{
		PlayerPrefs.SetInt("CompteurOeufEnCours", 2);
		scriptPlayer p = Player(0);
		Enemy(0, body);
		dynamic c = GameObject.Find("Ennemi/Corps").GetComponent(body);
		c.TriggerPorte = door;
		c.PasDePerteOeuf = noLoss;
		Host.Run(0.2f);
		Assert.Equal(pushed, p.transform.position.y > 1.5f);
		Assert.Equal(eggs, PlayerPrefs.GetInt("CompteurOeufEnCours"));
	}

	[Fact]
	public void AnEnemyHitFromBelowTurnsBackWithTheHurtSoundAndBreaksTheEggs()
	{
		PlayerPrefs.SetInt("CompteurOeufEnCours", 2);
		Make<scriptAudioGestionSfx>("SceneAudioGestionSfx", typeof(AudioSource)).AudioHurtPiliPili = new AudioClip("aie");
		scriptPlayer p = Player(0);
		// The head trigger sits 1 unit above the player, where the enemy placed 2 units higher
		// reaches it.
		Part(p.gameObject, "PlayerTriggerTete", 1, new Vector3(1, 0.4f, 1));
		// A door's push keeps the eggs; the hit from below after it breaks them.
		p.EjectionPlayerSansPerdreOeufs();
		Host.Run(1);
		Assert.Equal(2, PlayerPrefs.GetInt("CompteurOeufEnCours"));
		scriptEnnemiGlobal g = Enemy(0);
		g.transform.position = p.transform.position + new Vector3(0, 2, 0);
		// The enemy heads up into the player from above; one frame turns its Direction.y to -1,
		// plays the hurt sound and drops the eggs to 0.
		g.InitDirection = new Vector3(0, 1, 0);
		Host.Frame();
		Assert.Equal(-1, g.Direction.y);
		Assert.Contains("sound: aie on SceneAudioGestionSfx", Host.Log);
		Assert.Equal(0, PlayerPrefs.GetInt("CompteurOeufEnCours"));
	}

	[Theory]
	[InlineData(1, "Autour", -1)]
	[InlineData(-1, "Autour", -1)]
	[InlineData(-1, "Gauche", 1)]
	public void ATouchTurnsTheEnemyByTheWayThePlayerGoes(int heading, string input, int turned)
	{
		scriptPlayer p = Player(0);
		p.OuSuisJe = input;
		Host.Run(0.1f);
		scriptEnnemiGlobal g = Enemy(p.transform.position.x);
		g.InitDirection = new Vector3(heading, 0, 0);
		Host.Frame();
		Assert.Equal(turned, g.Direction.x);
		Assert.Equal(turned > 0 ? 180 : 0, g.transform.eulerAngles.y, 2);
	}

	[Theory]
	[InlineData("Ennemis", 10, true)]
	[InlineData("Ennemis", 30, false)]
	[InlineData("Untagged", 10, false)]
	[InlineData("Ennemis", -10, false)]
	public void AnEnemyUnderTheControlRayWithinTwentyBouncesThePlayer(string tag, float height, bool bounced)
	{
		// The player is at x 20, away from the box, so any bounce must come through
		// control.Player.
		scriptPlayer p = Player(20);
		Box("Ennemi", new Vector3(0, 1, 0), new Vector3(2, 2, 2)).tag = tag;
		var control = Make<scriptPlayerEnnemiControl>("Control");
		control.transform.position = new Vector3(0, 2 + height, 0);
		control.Player = p.transform;
		Host.Run(0.2f);
		Assert.Equal(bounced, p.transform.position.y > 1.5f);
		Assert.Empty(Host.Errors);
	}

	[Theory]
	[InlineData(true, "TriggerGauche", -1, 1, "Gauche")]
	[InlineData(true, "TriggerVersBas", 1, 1, null)]
	[InlineData(false, "TriggerDroite", 0, 1, "Droit")]
	[InlineData(false, "TriggerVersBas", 1, 0, "Bas")]
	public void ASwitchDrivenMoverBouncesOnAutoMoveElseStopsOnThatAxis(bool auto, string trigger, float x, float y, string side)
	{
		GameObject mover = Box("Plateforme", Vector3.zero, new Vector3(2, 2, 2));
		mover.AddComponent<Rigidbody>();
		var m = mover.AddComponent<scriptMultipleInterupteur>();
		m.AutoMove = auto;
		m.InitDirection = new Vector3(1, 1, 0);
		m.initRotation = 180;
		Box(trigger, Vector3.zero, Vector3.one, true);
		Host.Run(0.5f);
		Assert.Equal(new Vector3(x, y, 0), m.Direction);
		Assert.Equal(side, m.GaucheDroiteHautBas);
		// After 0.5 s of upward movement the mover is at y 1.38, or stays at 0 once y is stopped;
		// rotation stays at 180 in every row.
		Assert.Equal(1.38f * y, mover.transform.position.y, 2);
		Assert.Equal(180, mover.transform.eulerAngles.y, 2);
	}
}
