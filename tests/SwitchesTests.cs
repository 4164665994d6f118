/*
 * Times switches, mines, cannons, doors and bombs by putting a player box in a trigger, running
 * the Host for set spans and checking the results. The checks cover logged sounds, sprite ids,
 * animation names, collider states and positions. Switch builds a 2×2×2 trigger at the origin.
 * Thrown registers a tagged projectile prefab so Throws can count its instances. Player builds a
 * grounded player for the door tests. Objects taken out of play are expected at a coordinate of
 * 1000.
 */
using System;
using UnityEngine;
using Xunit;

// Switches, mines, doors, bombs and cannons.
public class SwitchesTests : Play
{
	// A trigger at the origin showing sprite "on" or "off" through scriptChangeSprite.
	static T Switch<T>(string name) where T : Component
	{
		// Sprite names put "off" at id 0 and "on" at id 1. The change-sprite component's first
		// image is "on", so Image returns 1 after a trigger and 0 once the switch is re-armed.
		GameObject go = Box(name, Vector3.zero, new Vector3(2, 2, 2), true);
		go.AddComponent<AudioSource>();
		go.AddComponent<Animation>();
		go.AddComponent<tk2dSprite>().spriteNames = new[] { "off", "on" };
		var images = go.AddComponent<scriptChangeSprite>();
		images.NomImage_01 = "on";
		images.NomImage_02 = "off";
		return go.AddComponent<T>();
	}

	static int Image(Component c) { return c.GetComponent<tk2dSprite>().spriteId; }

	static Animation Door(string name) { return Make<Animation>(name); }

	static Rigidbody Thrown()
	{
		GameObject go = Make("Projectile", typeof(Rigidbody));
		go.tag = "Thrown";
		// Tagged before it becomes a prefab, so every instance carries the tag Throws counts.
		// Launchers receive the prefab's rigidbody.
		return Host.Prefab(go).rigidbody;
	}

	static int Throws() { return GameObject.FindGameObjectsWithTag("Thrown").Length; }

	[Fact]
	public void ASwitchSoundsSwapsItsImageOpensTheDoorThenReArmsAndPlaysTheOtherClip()
	{
		var sw = Switch<scriptDeclancheurAnimation>("Interrupteur");
		sw.audio_Interupteur = new AudioClip("clic");
		sw.audio_Porte_Double = new AudioClip("porte");
		sw.TempsAvantAnimation = 0.5f;
		sw.TempsAnimation = 2;
		Animation door = Door("Porte");
		sw.ObjAnimationDeclancher = door.transform;
		sw.JouerDeuxAnimationDistincte = true;
		sw.nomAnim_01 = "Ouvre";
		sw.nomAnim_02 = "Ferme";
		GameObject player = Box("Player", Vector3.zero, Vector3.one);
		// At 0.1 s the click is logged, the image is on and the collider is off. The door sound is
		// logged by 0.3 s, but Ouvre plays only by 0.6 s, after the 0.5 s delay.
		Host.Run(0.1f);
		Assert.Equal(new[] { "sound: clic on Interrupteur" }, Host.Log);
		Assert.Equal(1, Image(sw));
		Assert.False(sw.collider.enabled);
		Host.Run(0.2f);
		Assert.Contains("sound: porte on Interrupteur", Host.Log);
		Assert.Null(door.lastPlayed);
		Host.Run(0.3f);
		Assert.Equal("Ouvre", door.lastPlayed);
		// Staying away for the 2 s animation time re-enables the collider and resets the image.
		// The next touch plays the second clip, Ferme, within 0.6 s.
		player.transform.position = new Vector3(10, 0, 0);
		Host.Run(2);
		Assert.True(sw.collider.enabled);
		Assert.Equal(0, Image(sw));
		player.transform.position = Vector3.zero;
		Host.Run(0.6f);
		Assert.Equal("Ferme", door.lastPlayed);
	}

	[Theory]
	[InlineData(0, 5f)]
	[InlineData(1, 2.5f)]
	public void AMineShakesExplodesHidesAndComesBackByMode(int mode, float respawn)
	{
		PlayerPrefs.SetInt("ModeDifficulte", mode);
		var mine = Switch<scriptDeclancheurAnimation>("Mine");
		mine.DeclancheurMines = true;
		mine.TempsAvantAnimation = 1;
		mine.Explo_Mine = Host.Prefab(Make("Explo")).transform;
		mine.Whoosh = new AudioClip("whoosh");
		GameObject player = Box("Player", Vector3.zero, Vector3.one);
		// The mine shakes by 1.5 s with no explosion yet. By 1.6 s the explosion stands at (0, 8,
		// 0) and the mine has moved to y 1000.
		Host.Run(1.5f);
		Assert.Equal("Mine_Shake", mine.animation.lastPlayed);
		Assert.False(GameObject.Find("Explo(Clone)"));
		Host.Run(0.1f);
		Assert.Equal(new Vector3(0, 8, 0), GameObject.Find("Explo(Clone)").transform.position);
		Assert.Equal(1000, mine.transform.position.y);
		// With the player away, the mine is back at y 0 within 0.1 s either side of 5 s (mode 0)
		// or 2.5 s (mode 1) after being hidden. It plays Respawn_Mine and the whoosh, and its
		// collider returns within a further 0.4 s.
		player.transform.position = new Vector3(10, 0, 0);
		Host.Run(respawn - 0.1f);
		Assert.Equal(1000, mine.transform.position.y);
		Host.Run(0.2f);
		Assert.Equal(0, mine.transform.position.y);
		Assert.Equal("Respawn_Mine", mine.animation.lastPlayed);
		Assert.Contains("sound: whoosh on Mine", Host.Log);
		Assert.False(mine.collider.enabled);
		Host.Run(0.4f);
		Assert.True(mine.collider.enabled);
	}

	[Fact]
	public void WhileOneMultiSwitchAnimatesTheOthersAreLockedAndTheNextPlaysTheOtherClip()
	{
		Animation door = Door("Porte");
		var a = Switch<scriptDeclancheurAnimationMulti>("A");
		var b = Switch<scriptDeclancheurAnimationMulti>("B");
		b.transform.position = new Vector3(10, 0, 0);
		foreach (var sw in new[] { a, b })
		{
			sw.ObjAnimationDeclancher = door.transform;
			sw.TempsAvantAnimation = 0.2f;
			sw.TempsAnimation = 1;
			sw.JouerDeuxAnimationDistincte = true;
			sw.nomAnim_01 = "Ouvre";
			sw.nomAnim_02 = "Ferme";
		}
		GameObject player = Box("Player", Vector3.zero, Vector3.one);
		// A opens the door by 0.3 s, after its 0.2 s delay. B, touched while A's 1 s animation
		// runs, lights its image but stays enabled and logs no sound.
		Host.Run(0.3f);
		Assert.Equal("Ouvre", door.lastPlayed);
		player.transform.position = b.transform.position;
		Host.Run(0.3f);
		Assert.Equal(1, Image(b));
		Assert.True(b.collider.enabled);
		Assert.DoesNotContain("sound: (none) on B", Host.Log);
		// After A's animation ends, B's image resets. Leaving and coming back then logs a sound on
		// B and closes the door with Ferme.
		Host.Run(0.8f);
		Assert.Equal(0, Image(b));
		player.transform.position = Vector3.zero;
		Host.Frame();
		player.transform.position = b.transform.position;
		Host.Run(0.3f);
		Assert.Contains("sound: (none) on B", Host.Log);
		Assert.Equal("Ferme", door.lastPlayed);
	}

	[Theory]
	[InlineData("Droit", 1, 5, 0)]
	[InlineData("Gauche", 2, -5, 0)]
	[InlineData("Haut", 3, 0, 5)]
	[InlineData("Bas", 5, 0, -5)]
	public void AMultiSwitchStartsItsPlatformsTheirWayThenTurnsThemAfterItsCooldown(string side, int slot, float x, float y)
	{
		var sw = Switch<scriptInterMultiple>("InterMultiple");
		sw.audioON_OFF = new AudioClip("onoff");
		var platform = Make<scriptMultipleInterupteur>("Plateforme", typeof(Rigidbody));
		platform.GaucheDroiteHautBas = side;
		platform.vitesseEnnemiInit = 5;
		platform.InitDirection = Vector3.zero;
		// Each side is wired by reflection into its slot's field: Droit 1, Gauche 2, Haut 3, Bas
		// 5. A touch sets the direction at speed 5 toward that side. The direction still holds at
		// 0.14 s and is reversed by 0.29 s.
		typeof(scriptInterMultiple).GetField("Plateform_0" + slot).SetValue(sw, platform.transform);
		Box("PlayerTriggerTouch", Vector3.zero, Vector3.one, true);
		Host.Run(0.04f);
		Assert.Equal(new Vector3(x, y, 0), platform.Direction);
		Assert.Contains("sound: onoff on InterMultiple", Host.Log);
		Host.Run(0.1f);
		Assert.Equal(new Vector3(x, y, 0), platform.Direction);
		Host.Run(0.15f);
		Assert.Equal(new Vector3(-x, -y, 0), platform.Direction);
	}

	[Fact]
	public void TheSpecialLevelTriggerDropsFromEachListedItemOncePerSixSeconds()
	{
		foreach (string name in new[] { "Drop1", "Drop2" })
		{
			var drop = Make<scriptEjectionBonusNiveauSpe>(name, typeof(AudioSource));
			drop.projectile_01 = drop.projectile_02 = drop.projectile_03 = drop.projectile_04 = drop.projectile_05 = drop.projectile_Coin = Thrown();
		}
		var trigger = Switch<scriptDeclancheurBonusNiveauSpe>("Declencheur");
		trigger.declancheurItem = new[] { new ClassDeclancheurItem { nom = "Drop1" }, new ClassDeclancheurItem { nom = "Drop2" } };
		trigger.NombreItem = 2;
		Box("Joueur", Vector3.zero, Vector3.one).tag = "Player";
		// On the first touch each listed item throws one projectile, two in all. No more are
		// thrown until between 5.9 and 6.1 s, when both throw again, making four.
		Host.Frame();
		Assert.Equal(2, Throws());
		Assert.Equal(1, Image(trigger));
		Host.Run(5.9f);
		Assert.Equal(2, Throws());
		Host.Run(0.2f);
		Assert.Equal(4, Throws());
	}

	[Fact]
	public void TheCannonSwitchFiresItsLauncherOnce()
	{
		var cannon = Make<scriptTirerDesProjectiles>("Canon");
		cannon.transform.position = new Vector3(0, 10, 0);
		cannon.projectile = Thrown();
		var sw = Switch<scriptDeclancheurAnimation>("BoutonCanon");
		sw.DeclancheurBouletNiveauBonus = true;
		sw.objEjectProjectile = cannon.transform;
		Box("Player", Vector3.zero, Vector3.one);
		// One projectile is made at the cannon's position (0, 10, 0), moving straight up at 100.
		Host.Run(0.1f);
		GameObject shot = GameObject.FindWithTag("Thrown");
		Assert.Equal(1, Throws());
		Assert.Equal(new Vector3(0, 10, 0), shot.transform.position);
		Assert.Equal(new Vector3(0, 100, 0), shot.rigidbody.velocity);
	}

	[Fact]
	public void TheSpikeThrowerStopsThrowsLeftAndRightAndWalksOn()
	{
		GameObject enemy = Make("Piquant", typeof(Rigidbody), typeof(AudioSource));
		var walk = enemy.AddComponent<scriptEnnemiGlobal>();
		var thrower = enemy.AddComponent<scriptEjectionPiquant>();
		thrower.projectile = Thrown();
		thrower.audioClip = new AudioClip("tir");
		// By 2.1 s the walker has stopped. Within the next second it plays its sound and throws
		// two spikes without moving, and a second later it walks at (1, 0, 0).
		Host.Run(2.1f);
		Assert.Equal(Vector3.zero, walk.Direction);
		float x = enemy.transform.position.x;
		Host.Run(1);
		Assert.Contains("sound: tir on Piquant", Host.Log);
		Assert.Equal(2, Throws());
		Assert.Equal(x, enemy.transform.position.x);
		Host.Run(1);
		Assert.Equal(new Vector3(1, 0, 0), walk.Direction);
	}

	// The player standing on the ground at the origin with what his Update reaches.
	static GameObject Player()
	{
		// A 400-wide floor lies under the origin, with the jump and foot triggers the player's
		// Update reaches. The touch trigger is parented so it follows the player.
		Box("Sol", new Vector3(0, -1, 0), new Vector3(400, 2, 4));
		GameObject go = Make("Player", typeof(CharacterController), typeof(AudioSource));
		go.transform.position = new Vector3(0, 1, 0);
		var p = go.AddComponent<scriptPlayer>();
		p.InitJumpSpeed = 30;
		p.OuSuisJe = "Autour";
		p.PlayerTriggerSaut = Make("PlayerTriggerSaut", typeof(scriptPlayerTriggerSaut)).transform;
		p.PlayerTriggerPied = Make("PlayerTriggerPied", typeof(scriptPiedPlayer)).transform;
		Box("PlayerTriggerTouch", Vector3.zero, Vector3.one, true).transform.parent = go.transform;
		return go;
	}

	[Theory]
	[InlineData(typeof(scriptPorteDroite), 1)]
	[InlineData(typeof(scriptPorteGauche), -1)]
	public void ADoorPushesThePlayerItsWay(Type door, int way)
	{
		GameObject player = Player();
		// The door trigger overlaps the player. Within 0.2 s it pushes him 10 to 13 units its way
		// and lifts him above y 2.
		Box("Porte", new Vector3(0, 1, 0), new Vector3(2, 2, 2), true).AddComponent(door);
		Host.Run(0.2f);
		Assert.InRange(player.transform.position.x * way, 10, 13);
		Assert.True(player.transform.position.y > 2);
	}

	[Theory]
	[InlineData(false, 5f)]
	[InlineData(true, 1.5f)]
	public void ABombExplodesOnTimeOrSoonerOnceOutOfItsStartAndANewBallComes(bool leaves, float at)
	{
		// Left inside this 3×3×3 start box, the bomb explodes between 4.9 and 5.1 s. Moved out at
		// 0.5 s, it explodes 1 s later (TempsAvantExplosion2), between 1.4 and 1.6 s.
		Box("BouletExitInitPosition", Vector3.zero, new Vector3(3, 3, 3), true);
		var bomb = Box("Bombe", Vector3.zero, Vector3.one).AddComponent<Sphere>();
		bomb.TempsAvantExplosion2 = 1;
		bomb.Explosion = Host.Prefab(Make("Explosion", typeof(scriptExplosion))).transform;
		bomb.boulet = Host.Prefab(Make("Boulet")).transform;
		Host.Run(0.5f);
		if (leaves) bomb.transform.position = new Vector3(10, 0, 0);
		Host.Run(at - 0.6f);
		Assert.True(bomb);
		Host.Run(0.2f);
		Assert.False(bomb);
		GameObject explosion = GameObject.Find("Explosion(Clone)");
		// The explosion appears where the bomb was, and a new ball is made at InitPositionBoulet.
		// The explosion object is still there 0.24 s later and gone by 0.34 s.
		Assert.Equal(leaves ? 10 : 0, explosion.transform.position.x);
		Assert.Equal(bomb.InitPositionBoulet, GameObject.Find("Boulet(Clone)").transform.position);
		Host.Run(0.24f);
		Assert.True(explosion);
		Host.Run(0.1f);
		Assert.False(explosion);
	}

	[Fact]
	public void TheBigBallExplodesTwoSecondsAfterLeavingItsStartAndComesBack()
	{
		Box("BouletExitInitPosition", Vector3.zero, new Vector3(3, 3, 3), true);
		var ball = Box("GrosBoulet", Vector3.zero, Vector3.one).AddComponent<scriptGrosBoulet>();
		ball.gameObject.AddComponent<Rigidbody>();
		ball.Explosion = Host.Prefab(Make("Explosion")).transform;
		ball.objInitposition = Make("Depart").transform;
		ball.objInitposition.position = new Vector3(0, 1, 0);
		ball.TempsReaparitionPerso = 3;
		Host.Run(0.5f);
		// Moved out of the start box at 0.5 s, the ball explodes at x 20 between 2.4 and 2.6 s, 2
		// s later. It is then sent to x 1000, and after TempsReaparitionPerso's 3 s it sits at
		// Depart, (0, 1, 0).
		ball.transform.position = new Vector3(20, 0, 0);
		Host.Run(1.9f);
		Assert.False(GameObject.Find("Explosion(Clone)"));
		Host.Run(0.2f);
		Assert.Equal(20, GameObject.Find("Explosion(Clone)").transform.position.x);
		Assert.Equal(1000, ball.transform.position.x);
		Host.Run(3);
		Assert.Equal(new Vector3(0, 1, 0), ball.transform.position);
	}
}
