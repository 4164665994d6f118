/*
 * Drives the game's visual and audio effect components through messages and simulated time, then
 * asserts on clip names, colours, positions, the host's sound log and which objects were
 * destroyed. One broad scenario sends several messages in one frame and follows their timelines on
 * a shared clock. Theories then cover neon flicker, tk2d colour fades and blinks, character clip
 * sequences, the final chicken's repeated call and the tutorial hit clip. Times passed to Host.Run
 * add up within a test, so each assertion reads the state at the running total.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// Effects: neon signs, tk2d fades and blinks, sprite swaps, character clips, star bursts, short-lived objects.
public class EffectsTests : Play
{
	/// <summary>
	/// The object is named "Minka" and the two clips "poulet" and "poulet1", so log lines such as
	/// "sound: poulet1 on Minka" show which clip played on which object.
	/// </summary>
	static scriptPlayAnimWithTK2D Chicken()
	{
		var chicken = Make<scriptPlayAnimWithTK2D>("Minka", typeof(AudioSource), typeof(tk2dAnimatedSprite));
		chicken.audioPoulet = new AudioClip("poulet");
		chicken.audioPoulet1 = new AudioClip("poulet1");
		return chicken;
	}

	[Fact]
	public void TheChickenCelebratesTheStarFliesHomeAndTheEffectsGoOnTime()
	{
		var events = Make<C_anim_MP>("Anim");
		events.Minka = Chicken().gameObject;
		events.CubeEtoile = Make<n>("CubeEtoile", typeof(AudioSource)).gameObject;
		events.CubeEtoile.GetComponent<n>().ExpulsionSound = new AudioClip("expulsion");
		// A trigger box at x 30 that the star is expected to fly towards.
		Box("Target", new Vector3(30, 0, 0), Vector3.one, true);
		GameObject star = Box("Eclat", Vector3.zero, Vector3.one);
		star.AddComponent<scriptEclatEtoile>();
		GameObject clock = Make("Clock");
		clock.transform.position = new Vector3(5, 5, 0);
		GameObject hurry = Make("HurryUp");
		hurry.transform.position = new Vector3(1, 2, 3);
		hurry.AddComponent<HurryUp>();
		GameObject points = Make("Points");
		points.AddComponent<autodestruction>();
		GameObject plus = Make("PlusPoints");
		var text = Make<DetruirePointsItems>("Texte");
		text.transform.parent = plus.transform;
		text.parent = plus;
		var banner = Make<scriptBanniere1>("Banniere");
		var sprite = Make<tk2dSprite>("Porte", typeof(scriptChangeSprite));
		sprite.spriteNames = new[] { "ferme", "ouvert" };
		sprite.GetComponent<scriptChangeSprite>().NomImage_02 = "ouvert";
		Host.Frame();

		// All five messages go out in the same frame, so each later Run checks every effect's
		// timeline against one clock.
		events.SendMessage("HappyMinka");
		events.SendMessage("CatchEgg");
		banner.SendMessage("RendererVisibleR");
		sprite.SendMessage("AffichageImage_02");
		text.SendMessage("DestructionPointsItem");
		var anim = events.Minka.GetComponent<tk2dAnimatedSprite>();
		Assert.Equal("Poulet_Catch_Egg", anim.lastPlayed);
		// StartsWith("sound: poulet") matches either chicken clip, so the test does not depend on
		// which one was chosen.
		Assert.Contains(Host.Log, l => l.StartsWith("sound: poulet") && l.EndsWith(" on Minka"));
		Assert.Contains("sound: expulsion on CubeEtoile", Host.Log);
		Assert.Equal(1, sprite.spriteId);
		Assert.Equal(clock.transform, hurry.transform.parent);
		// HurryUp becomes a child of Clock, takes its x and y of 5, 5 and keeps its own z of 3.
		Assert.Equal(new Vector3(5, 5, 3), hurry.transform.position);
		Host.Run(0.1f);
		Assert.True(plus == null && text == null);
		// After 0.1 s the star has moved from x 0 to x 18 on its way to the target at x 30.
		Assert.Equal(18f, star.transform.position.x, 3);
		Host.Run(0.2f);
		Assert.True(star == null);
		Host.Run(1f);
		// At 1.3 s in total the celebration clip has given way to the idle clip.
		Assert.Equal("FireBird_Idle", anim.lastPlayed);
		Host.Run(2.5f);
		// Running totals are 3.8 s here and 4.1 s next, so the banner is at y 0.1 and then at y
		// 50.
		Assert.Equal(0.1f, banner.transform.localPosition.y);
		Host.Run(0.3f);
		Assert.Equal(50f, banner.transform.localPosition.y);
		Assert.True(points != null);
		Host.Run(1f);
		// The "Points" object survives to 4.1 s and is gone by 5.1 s.
		Assert.True(points == null);
		Assert.Empty(Host.Errors);
	}

	[Theory]
	[InlineData("Neon_Clignote_03", "Neon_03_", true)]
	[InlineData("Neon_Clignote_03", "Neon_02_", false)]
	[InlineData("Neon_Clignote_06", "Neon_06_", true)]
	public void ASignFlickersOnlyForItsOwnTrigger(string sign, string passer, bool lit)
	{
		GameObject neon = Box(sign, Vector3.zero, Vector3.one, true);
		neon.AddComponent<Renderer>();
		neon.AddComponent<NeonSeul>();
		Box(passer, Vector3.zero, Vector3.one);
		var seen = new List<bool>();
		// Cumulative times are 0.02, 0.10, 3.0 and 5.3 s; a passer whose name matches the sign
		// flickers on, off, on, off, while a non-matching one leaves the renderer disabled at
		// every sample.
		foreach (float s in new[] { 0.02f, 0.08f, 2.9f, 2.3f }) { Host.Run(s); seen.Add(neon.renderer.enabled); }
		Assert.Equal(lit ? new[] { true, false, true, false } : new bool[4], seen);
	}

	[Fact]
	public void TheNeonGoesOutBrieflyEveryThreeSeconds()
	{
		var neon = Make<Neon>("Neon", typeof(Renderer));
		var seen = new List<bool>();
		// Samples at 3.0, 3.16, 3.30 and 6.40 s: the sign is lit, off for a short moment, lit
		// again, and off again in its next cycle.
		foreach (float s in new[] { 3f, 0.16f, 0.14f, 3.1f }) { Host.Run(s); seen.Add(neon.renderer.enabled); }
		Assert.Equal(new[] { true, false, true, false }, seen);
	}

	/// <summary>
	/// Each row names a component, an optional starting message and a time, with the sprite's
	/// expected red and alpha at that time; the two blink rows per component sample different
	/// points of its cycle.
	/// </summary>
	[Theory]
	[InlineData(typeof(TK2Dalpha), "Transparent", 0.5f, -1.5f, 0f)]
	[InlineData(typeof(TK2Dalpha), "Zero", 0f, 0.5f, 0f)]
	[InlineData(typeof(TK2BonusClignotte), null, 3.6f, 1f, 0.5f)]
	[InlineData(typeof(TK2BonusClignotte), null, 4.1f, 1f, 1f)]
	[InlineData(typeof(C_Item_Clignotte), null, 1.1f, 1f, 0.8f)]
	[InlineData(typeof(C_Item_Clignotte), null, 2.7f, 1f, 0f)]
	public void FadesAndBlinksReachTheirColours(Type type, string message, float seconds, float red, float alpha)
	{
		GameObject go = Make("Item", typeof(tk2dSprite), type);
		Host.Frame();
		if (message != null) go.SendMessage(message);
		Host.Run(seconds);
		Color c = go.GetComponent<tk2dSprite>().color;
		Assert.Equal(red, c.r, 3);
		Assert.Equal(alpha, c.a, 3);
	}

	[Theory]
	[InlineData("WaitTime2", false, "Poulet_Catch_Egg2", 1.2f, "FireBird_Idle")]
	[InlineData("WaitTime3", true, "Poulet_Catch_Egg3", 1.2f, "Poulet_Catch_Egg3")]
	[InlineData("PiliPiliHurt", false, "PiliPilHurt", 0.3f, "walk")]
	[InlineData("PlayAnimPiliOnFire", false, "PiliMask", 0f, "PiliMask")]
	public void CharacterClipsFollowTheirMessages(string message, bool busy, string first, float seconds, string then)
	{
		scriptPlayAnimWithTK2D chicken = Chicken();
		Host.Frame();
		// The busy rows start the chicken's AudioSource before the message, which keeps
		// Poulet_Catch_Egg3 showing after 1.2 s instead of the idle clip.
		if (busy) chicken.audio.Play();
		chicken.SendMessage(message);
		var anim = chicken.GetComponent<tk2dAnimatedSprite>();
		Assert.Equal(first, anim.lastPlayed);
		Host.Run(seconds);
		Assert.Equal(then, anim.lastPlayed);
	}

	[Fact]
	public void TheFinalChickenCallsWheneverItsLastCallIsOver()
	{
		scriptPlayAnimWithTK2D chicken = Chicken();
		chicken.End_Minka = true;
		Host.Run(2.3f);
		// With End_Minka set, poulet1 is logged three times within 2.3 s.
		Assert.Equal(3, Host.Log.FindAll(l => l == "sound: poulet1 on Minka").Count);
		Assert.StartsWith("Poulet_Catch_Egg", chicken.GetComponent<tk2dAnimatedSprite>().lastPlayed);
	}

	[Theory]
	[InlineData("a", "Pilid")]
	[InlineData("da", "Cat")]
	[InlineData("af", "Pili")]
	public void TheTutorialHitFallsBackByTheLastWalkKey(string keys, string clip)
	{
		var anim = Make<tk2dAnimatedSprite>("Pili", typeof(TutorialAnimController));
		Host.Frame();
		// Each key is held for exactly one frame and then released.
		foreach (char k in keys) { Host.Press(k.ToString()); Host.Frame(); Host.Release(k.ToString()); }
		Host.Run(1.1f);
		// "a" on its own gives Pilid, "d" then "a" gives Cat, and "a" then "f" gives Pili.
		Assert.Equal(clip, anim.lastPlayed);
	}
}
