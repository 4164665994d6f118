/*
 * Checks the older player controllers, the following and parenting scripts, and level cleanup by
 * building small scenes with Make and Box and driving them through the host. Runner sets up a
 * player resting on a floor, with touch buttons placed off to the side under the camera. Hold
 * feeds either a key or a touch on one of those buttons for a number of 0.02-second frames, then
 * lets go. The assertions then read positions, tags, Host.Errors and whether objects are gone,
 * using == null, which a destroyed Object also satisfies.
 */
using System;
using UnityEngine;
using Xunit;

// The older player controllers, camera follow, parenting, falling objects. Cleaning a level.
public class ControllersTests : Play
{
	/// <summary>
	/// A button's index sets its height: Runner places each box at y 2i-4, so Droite sits at -4,
	/// Gauche at -2, Jump at 0 and Autour at 2.
	/// </summary>
	static readonly string[] buttons = { "Droite", "Gauche", "Jump", "Autour" };

	/// <summary>A controller on a grounded character, the touch buttons under a camera at x 100.</summary>
	static GameObject Runner(Type controller)
	{
		// The floor's top face is at y -0.5, since its centre is at -1 and its height is 1.
		Box("Sol", new Vector3(0, -1, 0), new Vector3(40, 1, 10));
		GameObject camera = Make("Camera", typeof(Camera));
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(100, 0, -10);
		for (int i = 0; i < buttons.Length; i++) Box(buttons[i], new Vector3(100, 2 * i - 4, 0), Vector3.one);
		GameObject go = Make("Player", typeof(AudioSource), typeof(CharacterController));
		// The controller box has a half height of max(2/2, 0.5) = 1, so at y 0.5 its bottom
		// touches the floor top at -0.5.
		go.transform.position = new Vector3(0, 0.5f, 0);
		GameObject saut = Make("PlayerTriggerSaut", typeof(scriptPlayerTriggerSaut));
		saut.transform.parent = go.transform;
		go.AddComponent(controller);
		// Only scriptPlayerMeilleurPourlInstant is handed the jump trigger as a field; the other
		// controllers have it only as a child of the player.
		if (go.GetComponent(controller) is scriptPlayerMeilleurPourlInstant m) m.PlayerTriggerSaut = saut.transform;
		// A tenth of a second lets the new components start before any input arrives.
		Host.Run(0.1f);
		return go;
	}

	/// <summary>Holds a key, or touches a button every frame, then lets go.</summary>
	static void Hold(string input, float seconds)
	{
		// Keys that are not buttons, such as "k" or "s", give -1 and are pressed instead of
		// touched.
		int i = Array.IndexOf(buttons, input);
		// The touch point is the centre of the 1024 by 768 screen, moved 76.8 pixels for each unit
		// of the button's height: Jump (i 2) touches y 384 and Droite (i 0) touches y 76.8.
		var at = new Vector2(512, 384 + (2 * i - 4) * 76.8f);
		// Frames are counted at 0.02 s each, so a one-second hold lasts 50 frames and a 0.02 s
		// hold lasts one.
		for (int f = 0; f < Math.Round(seconds / 0.02f); f++)
		{
			// A touch begins on the first frame and stays stationary after it, while a key goes
			// down once and stays down until it is released.
			if (i >= 0) Host.Touches(new Touch(at, f == 0 ? TouchPhase.Began : TouchPhase.Stationary));
			else if (f == 0) Host.Press(input);
			Host.Frame();
		}
		if (i >= 0) Host.Touches(new Touch(at, TouchPhase.Ended)); else Host.Release(input);
		// One more frame lets the controller see the release.
		Host.Frame();
	}

	[Theory]
	[InlineData(typeof(scriptPlayer1), "Droite", 6f)]
	[InlineData(typeof(scriptPlayer1), "Gauche", -6f)]
	[InlineData(typeof(scriptPlayer2), "Droite", 6f)]
	[InlineData(typeof(scriptPlayer2), "Gauche", -6f)]
	[InlineData(typeof(scriptPlayerVersionClavier), "k", 6f)]
	[InlineData(typeof(scriptPlayerVersionClavier), "j", -6f)]
	[InlineData(typeof(scriptPlayerMeilleurPourlInstant), "k", 6f)]
	[InlineData(typeof(scriptPlayerMeilleurPourlInstant), "j", -6f)]
	public void TheOlderControllersRunByTheirKeysOrTouchesAndStop(Type controller, string input, float x)
	{
		GameObject player = Runner(controller);
		Hold(input, 1f);
		// Precision 0 rounds both sides to whole units, so a second of running must end near 6
		// units from 0, stay there once input stops, and leave the player on the floor at y 0.5.
		Assert.Equal(x, player.transform.position.x, 0);
		Host.Run(0.5f);
		Assert.Equal(x, player.transform.position.x, 0);
		Assert.Equal(0.5f, player.transform.position.y, 2);
		Assert.Empty(Host.Errors);
	}

	[Theory]
	[InlineData(typeof(scriptPlayer1), "Jump")]
	[InlineData(typeof(scriptPlayer2), "Jump")]
	[InlineData(typeof(scriptPlayerVersionClavier), "s")]
	[InlineData(typeof(scriptPlayerMeilleurPourlInstant), "Jump")]
	public void TheOlderControllersJumpFromTheGround(Type controller, string input)
	{
		GameObject player = Runner(controller);
		Hold(input, 0.02f);
		Host.Run(0.2f);
		// One frame of jump input followed by 0.2 s must lift the player more than a unit above
		// its start of 0.5, and a further second must bring it back to rest.
		Assert.True(player.transform.position.y > 1.5f);
		Host.Run(1f);
		Assert.Equal(0.5f, player.transform.position.y, 2);
	}

	[Fact]
	public void FollowersParentsAndFallingObjects()
	{
		GameObject player = Make("Player");
		player.transform.position = new Vector3(100, 0, 0);
		var follow = Make<SmoothFollow2D>("Fond");
		GameObject camera = Make("CameraMainCamera");
		camera.transform.position = new Vector3(10, 0, 0);
		GameObject hud = Make("Hud", typeof(scriptParent));
		hud.transform.position = new Vector3(1, 2, 3);
		GameObject body = Make("Caisse", typeof(Rigidbody), typeof(_A));
		var box = Make<BoxCollider>("Zone", typeof(C_BoxCo));
		box.GetComponent<C_BoxCo>().Center = new Vector3(1, 2, 0);
		box.GetComponent<C_BoxCo>().Size = new Vector3(4, 4, 4);
		GameObject egg = Box("Oeuf", new Vector3(50, 0, 0), Vector3.one, true);
		egg.AddComponent<OEUVOrdHeritance01>();
		GameObject kept = Box("Oeuf2", new Vector3(60, 0, 0), Vector3.one, true);
		kept.AddComponent<OEUVOrdHeritance01>();
		Box("CharacterRoll", new Vector3(50, 0, 0), Vector3.one);
		Box("Autre", new Vector3(60, 0, 0), Vector3.one);
		Host.Run(1f);
		// Once parented under the camera, the hud keeps its world position of (1, 2, 3).
		Assert.Equal(camera.transform, hud.transform.parent);
		Assert.Equal(new Vector3(1, 2, 3), hud.transform.position);
		Assert.Equal(-10f, body.transform.position.y, 3);
		Assert.Equal(new Vector3(1, 2, 0), box.center);
		Assert.Equal(new Vector3(4, 4, 4), box.size);
		// The egg at x 50 shares its place with CharacterRoll and must be destroyed, while the egg
		// at x 60 shares its place with Autre and must survive.
		Assert.True(egg == null);
		Assert.True(kept != null);
		Host.Run(2f);
		Assert.Equal(5f, follow.transform.position.x, 1);
	}

	/// <summary>
	/// Names the new object after the tag it is given.
	/// </summary>
	static GameObject Tagged(string tag)
	{
		GameObject go = Make(tag);
		go.tag = tag;
		return go;
	}

	[Fact]
	public void ClosingTheCurtainClearsTheLevelBeforeItComesBack()
	{
		PlayerPrefs.SetString("NiveauEnCours", "Level_05");
		PlayerPrefs.SetString("PrefabNiveauEnCours", "Levels/Level_05");
		// The first Level_05 is registered as the prefab for the path stored in
		// PrefabNiveauEnCours, and the second stands for the level currently in the scene.
		Host.Prefab(Make("Level_05"), "Levels/Level_05");
		Make("Level_05");
		Make<scriptPlayer>("Player").enabled = false;
		GameObject[] left = { Tagged("Oeufs"), Tagged("Oeufs"), Tagged("Animaux"), Make("MenuScore(Clone)"), Make("MenuScoreYouLose(Clone)") };
		GameObject decor = Make("Decor");
		var rideau = Make<scriptRideau>("Rideau(Clone)", typeof(Animation));
		Host.Frame();
		rideau.SendMessage("RideauFermetureTermine");
		Host.Run(0.2f);
		// Nothing is removed in the first 0.2 s after the curtain closes, but all of it must be
		// gone by 0.4 s.
		Assert.All(left, o => Assert.True(o != null));
		Host.Run(0.2f);
		Assert.All(left, o => Assert.True(o == null));
		Assert.True(decor != null);
		// The level must come back under a name carrying the "(Clone)" suffix that Instantiate
		// gives.
		Assert.NotNull(GameObject.Find("Level_05(Clone)"));
		Assert.Empty(Host.Errors);
	}

	[Fact]
	public void ALevelStartRemovesTheEggsAndRetagsTheAnimals()
	{
		GameObject[] eggs = { Tagged("Oeufs"), Tagged("Oeufs") };
		GameObject animal = Tagged("Animaux"), decor = Make("Decor");
		Make("Nettoyage", typeof(Destruction_D_Objet_Dans_Une_Scene));
		Host.Frame();
		// The eggs must be gone after a single frame, while the animal and the decor stay.
		Assert.All(eggs, e => Assert.True(e == null));
		Assert.True(animal != null && decor != null);
		Assert.Equal("AVirerInit", animal.tag);
	}
}
