/*
 * Builds a whole level out of plain game objects. Build first makes the egg and results-screen
 * templates and registers each with Host.Prefab under a resource path. It then makes the camera
 * with its GUI buttons and the scene manager, the audio helpers, the two counters, the Skull with
 * its delivery trigger and the ground, and finally the player through BuildPlayer. Every step goes
 * through Make, At and Box. The returned Level keeps only the references that a caller reads and
 * drives afterwards.
 */
using System;
using UnityEngine;

/// <summary>
/// The host's part: one level built in code from the game's own scripts, with the objects that
/// their Start methods look up by name. The ground's top is at y -10; the player stands on it at
/// x -60, the chicken waits at x 100, and the eggs come back to the origin (WaitReplaceOeuf).
/// </summary>
public class Level
{
	public scenemanager Manager;
	public scriptPlayer Player;
	public GameObject Skull;
	public scriptSkullCompteOeuf Delivery;
	/// <summary>
	/// Set to count down time (TimerDecompte), not to count eggs.
	/// </summary>
	public TextMeshExample Timer;
	/// <summary>
	/// Set with OeufDecompte; its score starts at Build's eggTarget.
	/// </summary>
	public TextMeshExample EggsLeft;
	public GameObject Egg;
	public GameObject MenuScore;
	/// <summary>
	/// Filled in Build with root objects at y 20, with x running from -120 to 120 in steps of 30.
	/// </summary>
	public Transform[] Triggers = new Transform[9];

	/// <summary>
	/// With a parent, the new object is re-parented and set to the parent's local origin; without
	/// one, it stays at the scene root. Components are added in the order given.
	/// </summary>
	static GameObject Make(string name, Transform parent, params Type[] components)
	{
		var go = new GameObject(name);
		if (parent != null) { go.transform.parent = parent; go.transform.localPosition = Vector3.zero; }
		foreach (Type t in components) go.AddComponent(t);
		return go;
	}

	/// <summary>
	/// The size is applied only when T is a BoxCollider; any other collider type keeps its own
	/// default shape.
	/// </summary>
	static T Box<T>(GameObject go, Vector3 size, bool trigger) where T : Collider
	{
		var c = go.AddComponent<T>();
		c.isTrigger = trigger;
		if (c is BoxCollider b) b.size = size;
		return c;
	}

	/// <summary>
	/// Sets the position relative to the parent, which is the world position for a root object, and
	/// returns the transform so a call can be wrapped as At(Make(...), x, y).gameObject.
	/// </summary>
	static Transform At(GameObject go, float x, float y, float z = 0f)
	{
		go.transform.localPosition = new Vector3(x, y, z);
		return go.transform;
	}

	/// <summary>
	/// eggTarget, 3 by default, only sets the starting count on the EggsLeft counter; nothing else
	/// in the level reads it.
	/// </summary>
	public static Level Build(int eggTarget = 3)
	{
		var level = new Level();

		// The egg and the results screen are assets: Resources.Load and Instantiate clone them.
		level.Egg = Make("Starss", null, typeof(Renderer), typeof(scriptOeuf));
		level.Egg.tag = "Oeufs";
		Box<BoxCollider>(level.Egg, new Vector3(6, 6, 6), true);
		Host.Prefab(level.Egg, "Stars");

		level.MenuScore = Make("MenuScore", null, typeof(tk2dTextMesh), typeof(AudioSource));
		var results = level.MenuScore.AddComponent<scriptScoreMenuScore>();
		results.Jauge = At(Make("Jauge", level.MenuScore.transform), 0, 0).gameObject;
		results.Jauge.transform.localScale = new Vector3(0.1f, 1, 1);
		results.Star_01 = Make("Star_01", level.MenuScore.transform, typeof(Renderer), typeof(Animation));
		results.Star_02 = Make("Star_02", level.MenuScore.transform, typeof(Renderer), typeof(Animation));
		results.Star_03 = Make("Star_03", level.MenuScore.transform, typeof(Renderer), typeof(Animation));
		foreach (GameObject star in new[] { results.Star_01, results.Star_02, results.Star_03 }) star.renderer.enabled = false;
		Host.Prefab(level.MenuScore, "Score/MenuScore");

		// The camera carries the scene manager; the touch buttons hang under its GUI.
		GameObject camera = Make("CameraMainCamera", null, typeof(Camera), typeof(AudioSource), typeof(scriptPlaySoundEnC));
		camera.tag = "MainCamera";
		At(camera, 0, 16, -100);
		GameObject gui = Make("GUI", camera.transform);
		// The GUI is scaled 40 times, so a child's unit box collider is 40 times the child's own
		// scale in world size.
		At(gui, 0, 3.064915f, 20);
		gui.transform.localScale = new Vector3(40, 40, 1);
		// Each button's non-trigger unit box is scaled 0.2742963 by 1.941554, which is about 10.97
		// by 77.66 world units once the GUI's 40 is applied.
		foreach (string name in new[] { "Gauche", "Droite", "Jump" })
		{
			GameObject button = Make(name, gui.transform);
			button.transform.localScale = new Vector3(0.2742963f, 1.941554f, 1);
			Box<BoxCollider>(button, Vector3.one, false);
		}
		// The collider sits on a child named Autour; with the parent's 0.2 scale and the GUI's 40,
		// it covers 8 by 8 world units.
		foreach (string name in new[] { "AutourD", "AutourG", "AutourB", "AutourH" })
		{
			GameObject around = Make(name, gui.transform);
			around.transform.localScale = new Vector3(0.2f, 0.2f, 1);
			Box<BoxCollider>(Make("Autour", around.transform), Vector3.one, false);
		}
		Make("Commande_Jump", gui.transform, typeof(Renderer));
		Make("Jump_Button", gui.transform, typeof(Renderer));
		Make("Bouton_Aide", gui.transform, typeof(C_Bouton_Aide_Niveau));

		var manager = camera.AddComponent<scenemanager>();
		level.Manager = manager;
		// Matches the name Unity gives a clone of the Level_03 prefab: the prefab name followed by
		// (Clone).
		manager.LevelName = "Level_03(Clone)";
		manager.PrefabLevelName = "Levels/Prefab/Level_03";
		manager.Nom_Du_Niveau_Suivant = "Levels/Prefab/Level_04";
		manager.RetourVersLesNiveaux = "Levels/Prefab/Groupe_Level_01";
		manager.Scroe_Ref_Pour_Ce_Niveau = 3000;
		manager.Scroe_Ref_Pour_Ce_Niveau_Spicy = 4000;
		manager.BooleanInstantiateObj = false;
		manager.Stars = level.Egg.transform;
		manager.Camera_Oeuf = Make("Camera_Oeuf", null, typeof(Camera));
		manager.Camera_OeufDuPerso = Make("Camera_OeufDuPerso", null, typeof(Camera));
		manager.CameraPlayer = Make("CameraPlayer", null, typeof(Camera));
		manager.G_Ipad = Make("G_Ipad", camera.transform);
		manager.objModeSpicy = Make("ModeSpicy", camera.transform).transform;
		// "Trigger0" plus i + 1 gives Trigger01 to Trigger09 only because i + 1 stays a single
		// digit. x = -120 + 30i puts Trigger01 at -120, Trigger05 at 0 and Trigger09 at 120.
		for (int i = 0; i < 9; i++) level.Triggers[i] = At(Make("Trigger0" + (i + 1), null), -120 + 30 * i, 20);
		manager.Trigger01 = level.Triggers[0]; manager.Trigger02 = level.Triggers[1]; manager.Trigger03 = level.Triggers[2];
		manager.Trigger04 = level.Triggers[3]; manager.Trigger05 = level.Triggers[4]; manager.Trigger06 = level.Triggers[5];
		manager.Trigger07 = level.Triggers[6]; manager.Trigger08 = level.Triggers[7]; manager.Trigger09 = level.Triggers[8];
		// Trigger numbers here are 1-based: Gauche runs from Trigger01 to Trigger03 (x -120 to
		// -60) and Droite from Trigger05 to Trigger08 (x 0 to 90); Trigger04 and Trigger09 belong
		// to neither.
		manager.systemEggScenario = new[]
		{
			new ClassEggScenario { nom = "Gauche", NumeroPremierTrigger = 1, NumeroDernierTrigger = 3 },
			new ClassEggScenario { nom = "Droite", NumeroPremierTrigger = 5, NumeroDernierTrigger = 8 },
		};
		// Kept equal to the length of systemEggScenario; change both together.
		manager.Nombre_Elements_Dans_Scenario = 2;

		// The menu's music object is carried into the level: its Start ran in the menu, so here it
		// only fades out when the level asks.
		Make("S_GestionMusicMP", null, typeof(AudioSource), typeof(scriptAudioGestionMusiqueMP)).GetComponent<scriptAudioGestionMusiqueMP>().enabled = false;
		Make("SceneManager", null, typeof(AudioSource), typeof(scriptAudioGestion), typeof(LeaderboardStandIn));
		Make("SceneAudioGestionSfx", null, typeof(AudioSource), typeof(scriptAudioGestionSfx));
		Make("Dessin", null, typeof(AudioSource), typeof(tk2dAnimatedSprite), typeof(scriptPlayAnimWithTK2D));

		GameObject timer = Make("Timer", null, typeof(tk2dTextMesh), typeof(Animation));
		level.Timer = timer.AddComponent<TextMeshExample>();
		level.Timer.TimerDecompte = true;
		level.Timer.NombreOeufsARecolterBool = false;
		GameObject eggsLeft = Make("CompteurOeuf", null, typeof(tk2dTextMesh), typeof(Animation));
		level.EggsLeft = eggsLeft.AddComponent<TextMeshExample>();
		level.EggsLeft.OeufDecompte = true;
		level.EggsLeft.score = eggTarget;

		level.Skull = At(Make("Skull", null, typeof(AudioSource), typeof(tk2dAnimatedSprite), typeof(scriptPlayAnimWithTK2D)), 100, 0).gameObject;
		GameObject nest = At(Make("SkullTrigger", level.Skull.transform), 0, 0).gameObject;
		Box<BoxCollider>(nest, new Vector3(10, 20, 10), true);
		level.Delivery = nest.AddComponent<scriptSkullCompteOeuf>();

		GameObject ground = At(Make("Sol", null), 0, -20).gameObject;
		ground.tag = "Decor";
		// A solid box 400 wide and 20 high centred at y -20, so it spans x -200 to 200.
		Box<BoxCollider>(ground, new Vector3(400, 20, 40), false);

		// The controller's 20-high body is centred on y 0, which puts the player's feet at y -10,
		// exactly on the ground's top.
		level.Player = BuildPlayer(-60, 0);
		return level;
	}

	/// <summary>
	/// The player: a character controller 20 high and 10 wide, with its trigger children on the
	/// Ignore Raycast layer (2), so that the player's own rays look past them.
	/// </summary>
	public static scriptPlayer BuildPlayer(float x, float y)
	{
		GameObject body = Make("Player", null, typeof(AudioSource));
		body.tag = "Player";
		body.layer = 9;
		At(body, x, y);
		var controller = body.AddComponent<CharacterController>();
		controller.radius = 5;
		controller.height = 20;
		// Creates a child at local height localY with a trigger box of the given size; the scripts
		// are added before the layer and the collider are set.
		Transform Trigger(string name, float localY, Vector3 size, params Type[] scripts)
		{
			GameObject child = Make(name, body.transform, scripts);
			child.layer = 2;
			At(child, 0, localY);
			Box<BoxCollider>(child, size, true);
			return child.transform;
		}
		var player = body.AddComponent<scriptPlayer>();
		player.InitJumpSpeed = 100;
		player.gravity = 200;
		player.maxSpeedAuSol = 60;
		player.maxSpeedEnVol = 60;
		player.jumpAudio = new AudioClip("Jump");
		player.AudioFootstep_01 = new AudioClip("Footstep_01");
		player.AudioFootstep_02 = new AudioClip("Footstep_02");
		player.AudioFootstep_03 = new AudioClip("Footstep_03");
		player.audioBumper = new AudioClip("Bumper");
		// Measured against the body's span of -10 to 10: the elevator trigger sits at the bottom,
		// the foot trigger at -9, the head trigger at 9, and the jump and touch triggers at the
		// centre, with the touch box covering the whole body.
		player.PlayerTriggerElevator = Trigger("PlayerTriggerElevator", -10, new Vector3(8, 2, 8));
		player.PlayerTriggerSaut = Trigger("PlayerTriggerSaut", 0, new Vector3(2, 2, 2), typeof(scriptPlayerTriggerSaut));
		player.PlayerTriggerPied = Trigger("PlayerTriggerPied", -9, new Vector3(8, 2, 8), typeof(scriptPiedPlayer));
		player.PlayerTriggerTete = Trigger("PlayerTriggerTete", 9, new Vector3(8, 2, 8));
		player.PlayerTriggerTouch = Trigger("PlayerTriggerTouch", 0, new Vector3(10, 20, 10));
		player.Devant = Make("Devant", body.transform).transform;
		player.Derriere = Make("Derriere", body.transform).transform;
		// The carried-egg markers stack above the body's top at 10, at local y 12, 16 and 20, and
		// all start hidden.
		player.Oeuf_01 = At(Make("Oeuf_01", body.transform, typeof(Renderer)), 0, 12).gameObject;
		player.Oeuf_02 = At(Make("Oeuf_02", body.transform, typeof(Renderer)), 0, 16).gameObject;
		player.Oeuf_03 = At(Make("Oeuf_03", body.transform, typeof(Renderer)), 0, 20).gameObject;
		foreach (GameObject egg in new[] { player.Oeuf_01, player.Oeuf_02, player.Oeuf_03 }) egg.renderer.enabled = false;
		player.DessinPlayer = Make("DessinPlayer", body.transform, typeof(tk2dSprite), typeof(scriptDessinPerso), typeof(C_Perso_Clignotement)).transform;
		// Points the jump trigger's script back at the body; this must come after
		// PlayerTriggerSaut is assigned above.
		player.PlayerTriggerSaut.GetComponent<scriptPlayerTriggerSaut>().Player = body.transform;
		return player;
	}
}
