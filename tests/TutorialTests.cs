/*
 * Builds a player with a CharacterController on a long floor, plus the tutorial panels, and places
 * Trigger_Tuto_Part_* boxes for it to touch. After each step it checks the Phase_Tuto PlayerPrefs
 * value and the panels' y positions. Panels moved to y 1000 count as hidden, and those at 0 were
 * never touched.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

// The tutorial steps follow the player through the Trigger_Tuto_* triggers.
public class TutorialTests : Play
{
	static GameObject Player()
	{
		Box("Sol", new Vector3(0, -1, 0), new Vector3(400, 1, 10));
		GameObject player = Make("Player", typeof(AudioSource));
		player.tag = "Player";
		player.layer = 9;
		player.transform.position = new Vector3(0, 0.5f, 0);
		player.AddComponent<CharacterController>();
		var script = player.AddComponent<scriptPlayer>();
		script.PlayerTriggerSaut = Make("PlayerTriggerSaut", typeof(scriptPlayerTriggerSaut)).transform;
		script.PlayerTriggerPied = Make("PlayerTriggerPied", typeof(scriptPiedPlayer)).transform;
		// Parenting the jump and foot triggers keeps them moving with the player.
		foreach (Transform t in new[] { script.PlayerTriggerSaut, script.PlayerTriggerPied }) t.parent = player.transform;
		return player;
	}

	static GameObject[] Panels(params string[] names)
	{
		return names.Select(n => Make(n, typeof(Renderer))).ToArray();
	}

	static void Tutorial(bool ipad)
	{
		GameObject circles = Make("GameObject");
		// The circles sit under an object named GameObject so the tests can find them by the path
		// GameObject/CercleRouge.
		foreach (GameObject c in Panels("CercleRouge", "CercleRouge_2")) c.transform.parent = circles.transform;
		Panels("Tuto_01_Move", "Tuto_02_Catch_Egg", "Neon", "Starss(Clone)", "Tuto_03_bring_the_egg", "Tuto_03_bring_the_egg_Pub", "Tuto_04_Jump_double_tap", "Tuto_05_catch_eggs_needed");
		Make<n>("CubeEtoile", typeof(AudioSource));
		var manager = Make<scenemanager>("CameraMainCamera");
		manager.enabled = false;
		manager.VersionIpad = ipad;
	}

	static void Enter(string trigger)
	{
		// The trigger is placed on the player's start position, so it overlaps the player in the
		// very next frame.
		Box("Trigger_Tuto_Part_" + trigger, new Vector3(0, 0.5f, 0), Vector3.one, true);
		Host.Frame();
	}

	static float Y(string name) { return GameObject.Find(name).transform.position.y; }

	[Fact]
	public void RunningThroughTheTriggersStepsTheTutorial()
	{
		GameObject player = Player();
		Tutorial(false);
		string[] steps = { "02", "03", "04", "05", "06Ter", "07Ter" };
		// Triggers stand 3 units apart from x = 3 to x = 18, thin in x and tall, so the player
		// running right crosses them in order.
		for (int i = 0; i < steps.Length; i++) Box("Trigger_Tuto_Part_" + steps[i], new Vector3(3 + 3 * i, 0, 0), new Vector3(0.5f, 4, 4), true);
		Host.Press("right");
		Host.Run(0.7f);
		// After 0.7 s only trigger 02 has been crossed, so phase 1 hides the move panel and shows
		// the catch-egg one.
		Assert.Equal(1f, PlayerPrefs.GetFloat("Phase_Tuto"));
		Assert.Equal(1000f, Y("Tuto_01_Move"));
		Assert.Equal(34.98436f, Y("Tuto_02_Catch_Egg"));
		Assert.True(GameObject.Find("Neon").renderer.enabled);
		Assert.False(GameObject.Find("GameObject/CercleRouge").renderer.enabled);
		Host.Run(0.5f);
		Assert.Equal(2f, PlayerPrefs.GetFloat("Phase_Tuto"));
		Assert.Equal(-148f, GameObject.Find("CubeEtoile").transform.position.x);
		Assert.Equal(9.656651f, Y("Tuto_03_bring_the_egg_Pub"));
		Host.Run(1f);
		Assert.Equal(4f, PlayerPrefs.GetFloat("Phase_Tuto"));
		Assert.Equal(1000f, Y("Tuto_03_bring_the_egg_Pub"));
		Assert.Equal(33.39969f, Y("Tuto_05_catch_eggs_needed"));
		Host.Run(1f);
		Assert.Equal(5f, PlayerPrefs.GetFloat("Phase_Tuto"));
		Assert.Equal(48f, GameObject.Find("GameObject/CercleRouge").transform.position.x);
		Assert.False(GameObject.Find("GameObject/CercleRouge").renderer.enabled);
		Assert.True(GameObject.Find("GameObject/CercleRouge_2").renderer.enabled);
		Assert.True(player.transform.position.x > 17);
		Assert.Empty(Host.Errors);
	}

	[Theory]
	[InlineData(false, false, "Tuto_03_bring_the_egg_Pub", 9.656651f)]
	[InlineData(true, false, "Tuto_03_bring_the_egg", 9.656651f)]
	[InlineData(false, true, "Tuto_03_bring_the_egg", -6.702244f)]
	[InlineData(true, true, "Tuto_03_bring_the_egg", -6.702244f)]
	public void TheBringTheEggPanelFollowsPurchaseAndScreen(bool bought, bool ipad, string panel, float y)
	{
		Player();
		Tutorial(ipad);
		if (bought) PlayerPrefs.SetString("MerciPourAvoirAcheteLeJeu", "Achete");
		PlayerPrefs.SetFloat("Phase_Tuto", 1);
		Enter("03");
		Assert.Equal(y, Y(panel));
		Assert.Equal(0f, Y(panel.EndsWith("Pub") ? "Tuto_03_bring_the_egg" : "Tuto_03_bring_the_egg_Pub"));
		// Phase 3 is the state the 05 trigger accepts; it advances the phase to 4 and hides the
		// panel.
		PlayerPrefs.SetFloat("Phase_Tuto", 3);
		Enter("05");
		Assert.Equal(4f, PlayerPrefs.GetFloat("Phase_Tuto"));
		Assert.Equal(1000f, Y(panel));
		Assert.Empty(Host.Errors);
	}

	[Theory]
	[InlineData(0, "03")]
	[InlineData(1, "04")]
	[InlineData(3, "06Ter")]
	[InlineData(4, "07Ter")]
	[InlineData(1, "07")]
	[InlineData(2, "08_")]
	[InlineData(2, "10")]
	public void ATriggerOutOfOrderDoesNothing(int phase, string trigger)
	{
		Player();
		PlayerPrefs.SetFloat("Phase_Tuto", phase);
		Enter(trigger);
		Assert.Equal(phase, PlayerPrefs.GetFloat("Phase_Tuto"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void TheSecondChainShowsAndHidesItsPanels()
	{
		Player();
		string[] panels = { "Tuto_06", "Tuto_06_Bis", "Tuto_07", "Tuto_08" };
		Panels(panels);
		var seen = new List<string>();
		foreach (string step in new[] { "06", "07", "08_", "09", "10" })
		{
			Enter(step);
			// Each entry records the phase and the four panels' y values, in the order of the
			// panels array.
			seen.Add(PlayerPrefs.GetFloat("Phase_Tuto") + ":" + string.Join(" ", panels.Select(Y)));
		}
		// Trigger 06 keeps phase 0, hides Tuto_06 and shows Tuto_06_Bis at 23. Trigger 07 moves to
		// phase 1 and shows Tuto_07, 08_ moves to 2 and hides it, 09 moves to 3 and shows Tuto_08,
		// and 10 hides it without changing the phase.
		Assert.Equal(new[] { "0:1000 23 0 0", "1:1000 1000 31 0", "2:1000 1000 1000 0", "3:1000 1000 1000 31.55302", "3:1000 1000 1000 1000" }, seen);
	}
}
