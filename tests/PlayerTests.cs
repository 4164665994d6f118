/*
 * Tests the player built by Level.Build on its ground: running and facing, touch buttons, edge
 * wrap, jumps and extra jumps, bumpers, a conveyor, a ceiling, a chest and a touch reaching a
 * tk2dButton. The constructor builds the level and runs 0.2 seconds, so each test starts with the
 * player settled. Hold and Highest measure the horizontal distance and the peak height over a span
 * of frames, and TouchOn turns a world position into the screen point a touch needs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// Running, jumping, chests, a touch reaching a button: the player of the example's
// level on its ground, driven by keys and touches.
public class PlayerTests : Play
{
	readonly Level level;
	readonly scriptPlayer player;

	public PlayerTests()
	{
		level = Level.Build();
		player = level.Player;
		// Lets the player settle onto the ground before any test acts.
		Host.Run(0.2f);
	}

	/// <summary>
	/// Maps a world position into pixels through the orthographic main camera: the offset from the
	/// camera divided by the half extent gives -1 to 1, then (v + 1) / 2 scales it to the screen,
	/// so a target level with the camera lands at the screen centre.
	/// </summary>
	static Touch TouchOn(GameObject target, TouchPhase phase)
	{
		Camera cam = Camera.main;
		Vector3 local = target.transform.position - cam.transform.position;
		float halfHeight = cam.orthographicSize, halfWidth = halfHeight * Screen.width / Screen.height;
		return new Touch(new Vector2((local.x / halfWidth + 1) / 2 * Screen.width, (local.y / halfHeight + 1) / 2 * Screen.height), phase);
	}

	float Hold(string key, float seconds)
	{
		float x = player.transform.position.x;
		Host.Press(key);
		Host.Run(seconds);
		return player.transform.position.x - x;
	}

	float Highest(float seconds)
	{
		float top = player.transform.position.y;
		// Advances one Host.Frame per 0.02 of the given seconds and keeps the highest y seen.
		for (float t = 0; t < seconds; t += 0.02f) { Host.Frame(); top = Mathf.Max(top, player.transform.position.y); }
		return top;
	}

	[Fact]
	public void RightSpeedsUpFacesRightAndMovesRightLeftMovesLeft()
	{
		Assert.True(Hold("right", 1f) > 40);
		Assert.Equal(player.maxSpeedAuSol, player.speed);
		// Facing right shows as a y rotation of about 180, facing left as 0.
		Assert.InRange(player.transform.eulerAngles.y, 179f, 180f);
		Host.Release("right");
		Host.Frame();
		Assert.True(Hold("left", 0.5f) < -10);
		Assert.Equal(0f, player.transform.eulerAngles.y, 0);
	}

	[Fact]
	public void TouchButtonsMoveAndAutourStops()
	{
		GameObject droite = GameObject.Find("Droite"), autour = GameObject.Find("CameraMainCamera/GUI/AutourD/Autour");
		float x = player.transform.position.x;
		// The first frame begins the touch on Droite and the next 24 hold it still.
		for (int i = 0; i < 25; i++) { Host.Touches(TouchOn(droite, i == 0 ? TouchPhase.Began : TouchPhase.Stationary)); Host.Frame(); }
		Assert.True(player.transform.position.x > x + 10);
		Host.Touches(TouchOn(autour, TouchPhase.Began));
		Host.Frame();
		x = player.transform.position.x;
		Host.Run(0.2f);
		// A touch on Autour is expected to set OuSuisJe, zero the speed and keep x to one decimal
		// place.
		Assert.Equal("Autour", player.OuSuisJe);
		Assert.Equal(0f, player.speed);
		Assert.Equal(x, player.transform.position.x, 1);
	}

	[Fact]
	public void TheRightEdgeWrapsToTheLeftEdge()
	{
		// Triggers 4 wide at x ±140 span 138 to 142 on each side.
		Box("TriggerBasDroite", new Vector3(140, 0, 0), new Vector3(4, 40, 40), true);
		Box("TriggerBasGauche", new Vector3(-140, 0, 0), new Vector3(4, 40, 40), true);
		player.transform.position = new Vector3(125, 0, 0);
		Host.Press("right");
		for (int i = 0; i < 50 && player.transform.position.x > 0; i++) Host.Frame();
		// Placed 17 inside the left trigger, at -123, then one frame of running.
		Assert.InRange(player.transform.position.x, -124f, -120f);
	}

	[Fact]
	public void SpaceJumpsByJumpSpeedAndLandingGivesTheExtraJumpBack()
	{
		Assert.Equal(player.InitJumpSpeed, player.jumpSpeed);
		Host.Press("space");
		// Rising at jumpSpeed against gravity tops out at jumpSpeed^2 / (2 gravity) = 25.
		Assert.InRange(Highest(0.6f), 23f, 27f);
		Host.Run(1f);
		Assert.True(player.GetComponent<CharacterController>().isGrounded);
		// Landing is expected to clear the extra jump count.
		Assert.Equal(0, player.AddCompteurSaut);
	}

	[Theory]
	[InlineData(0, 1)]
	[InlineData(1, 2)]
	public void HighInTheAirOnlyTheAllowedExtraJumpsCount(int jumpPlusUn, int extraJumps)
	{
		PlayerPrefs.SetInt("JumpPlayerPlusUn", jumpPlusUn);
		Host.Press("space");
		Host.Run(0.2f);
		// The jump trigger is now more than 15 above the ground: each press is a mid-air jump.
		Assert.False(player.PlayerTriggerSaut.GetComponent<scriptPlayerTriggerSaut>().SautEnable);
		for (int i = 0; i < 3; i++) { Host.Release("space"); Host.Frame(); Host.Press("space"); Host.Frame(); }
		// JumpPlayerPlusUn 0 allows one counted extra jump and 1 allows two, whatever the three
		// presses.
		Assert.Equal(extraJumps, player.AddCompteurSaut);
		Host.Run(2f);
		Assert.Equal(0, player.AddCompteurSaut);
	}

	[Theory]
	[InlineData("Bumper", 90f)]
	[InlineData("ZoneAire", 20f)]
	public void BumpersAndAirZonesLiftThePlayer(string tag, float atLeast)
	{
		GameObject zone = Box(tag, new Vector3(-60, 0, 0), new Vector3(4, 30, 40), true);
		zone.tag = tag;
		zone.AddComponent<scriptBumper>().propultionEnX = 3;
		Assert.True(Highest(1f) > atLeast);
	}

	[Fact]
	public void ConveyorCarriesThePlayerAndACeilingStopsAJump()
	{
		GameObject belt = Box("Tapis", new Vector3(-60, -8, 0), new Vector3(40, 6, 40), true);
		belt.tag = "TapisRoulant";
		player.vitesseTapisRoulant = 50;
		Host.Run(0.5f);
		Assert.True(player.transform.position.x > -45);
		// The belt is removed so the jump below starts from plain ground.
		Object.Destroy(belt);
		Host.Frame();
		float y = player.transform.position.y;
		// Eight units of room under the ceiling; the jump alone would rise 25.
		Box("Plafond", player.transform.position + new Vector3(0, 20, 0), new Vector3(60, 4, 40));
		Host.Press("space");
		Assert.InRange(Highest(0.5f), y + 7, y + 8.1f);
	}

	[Fact]
	public void LandingOnAChestBouncesUpAndBreaksIt()
	{
		GameObject chest = Box("Coffre", new Vector3(-60, -5, 0), new Vector3(10, 10, 10), true);
		chest.AddComponent<scriptCoffre>();
		player.transform.position = new Vector3(-60, 30, 0);
		Host.Run(0.6f);
		// Unity's overloaded == reports a destroyed object as null while the C# reference remains,
		// so Assert.Null would not see it.
		Assert.True(chest == null);
		Assert.True(Highest(0.3f) > 20);
	}

	[Fact]
	public void ATouchReachesTheButtonPressOnlyOnceWhileUnique()
	{
		GameObject button = Box("Bouton_Test", new Vector3(0, 100, -60), new Vector3(10, 10, 1));
		button.tag = "Bouton";
		button.AddComponent<tk2dSprite>();
		var press = button.AddComponent<tk2dButton>();
		press.targetObject = GameObject.Find("CameraMainCamera");
		press.messageName = "PlayoneSound";
		Make<Touch1>("Touch");
		Host.Frame();
		Host.Touches(TouchOn(button, TouchPhase.Began));
		Host.Frame();
		// The first Began is expected to set Unique to 1.
		Assert.Equal(1, PlayerPrefs.GetInt("Unique"));
		// A second Began while Unique is 1 must not press again: Log holds one Yep, and Unique is
		// 0 once the touch ends.
		for (int i = 0; i < 5; i++) { Host.Touches(TouchOn(button, i == 2 ? TouchPhase.Began : TouchPhase.Stationary)); Host.Frame(); }
		Host.Touches(TouchOn(button, TouchPhase.Ended));
		Host.Run(0.5f);
		Assert.Single(Host.Log, l => l == "Yep");
		Assert.Equal(0, PlayerPrefs.GetInt("Unique"));
	}
}
