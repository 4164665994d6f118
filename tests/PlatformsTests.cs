/*
 * Checks platform rules with a real CharacterController player on a ground box: which platform
 * tags and layers let the player pass from below, when collisions between layer 9 and layers 14 or
 * 21 are ignored, and how elevators, pads and crumbling platforms carry or react to him. Player
 * and Platform build the geometry so heights can be reasoned exactly; Jump lets the player settle
 * before pressing space.
 */
using UnityEngine;
using Xunit;

// Platforms, crumbling, elevators, pass-through from below, moving.
public class PlatformsTests : Play
{
	// The player, 16 high, standing at (x, y) on a solid ground box whose top is y 0 from x -20 to 20.
	static scriptPlayer Player(float x, float y)
	{
		// A box 2 high centred at y -1 puts the ground top at y 0, so a player centred at y 8 with
		// height 16 stands on it.
		Box("Sol", new Vector3(0, -1, 0), new Vector3(40, 2, 20));
		GameObject go = Make("Player", typeof(CharacterController), typeof(AudioSource));
		go.tag = "Player";
		go.layer = 9;
		go.transform.position = new Vector3(x, y, 0);
		var body = go.GetComponent<CharacterController>();
		body.radius = 4;
		body.height = 16;
		var player = go.AddComponent<scriptPlayer>();
		// With these values a jump tops out 100² / (2 × 200) = 25 above its start.
		player.InitJumpSpeed = 100;
		player.gravity = 200;
		player.PlayerTriggerSaut = Make("PlayerTriggerSaut", typeof(scriptPlayerTriggerSaut)).transform;
		player.PlayerTriggerPied = Make("PlayerTriggerPied", typeof(scriptPiedPlayer)).transform;
		player.PlayerTriggerSaut.parent = player.PlayerTriggerPied.parent = go.transform;
		return player;
	}

	static GameObject Platform(string name, float x, float top, string tag, int layer)
	{
		// Centred one below top with height 2, the box's upper face lies exactly at top.
		GameObject go = Box(name, new Vector3(x, top - 1, 0), new Vector3(40, 2, 20));
		go.tag = tag;
		go.layer = layer;
		return go;
	}

	static void Jump(float seconds)
	{
		Host.Run(0.1f);
		Host.Press("space");
		Host.Run(seconds);
	}

	[Fact]
	public void ThePlayerJumpsUpThroughACrumblingPlatformLandsOnItAndItCrumbles()
	{
		scriptPlayer player = Player(0, 8);
		GameObject plate = Platform("Plateforme", 0, 22, "Plateform_Destructible", 14);
		plate.AddComponent<Animation>();
		Jump(1.5f);
		// The platform top is 22, so landing on it leaves the player centre at 22 + 8 = 30.
		Assert.Equal(30f, player.transform.position.y, 3);
		Assert.True(player.GetComponent<CharacterController>().isGrounded);
		// Once landed, the layer 14 collision with the player's layer 9 is expected to be active
		// again.
		Assert.False(Physics.GetIgnoreLayerCollision(14, 9));
		Assert.True(plate.animation.isPlaying);
	}

	[Theory]
	[InlineData("Decor", 7f, true)]
	[InlineData("Decor_Elevator", 20f, true)]
	[InlineData("Decor", 6.5f, false)]
	[InlineData("Decor", 20.5f, false)]
	[InlineData("Untagged", 10f, false)]
	public void ALayer14PlatformHoldsThePlayerFrom7To20UnitsBelow(string tag, float distance, bool solid)
	{
		// The player centre sits distance above the platform top; Decor and Decor_Elevator stay
		// solid for 7 and 20 but not for 6.5 or 20.5, and Untagged never does.
		Player(0, 100 + distance);
		Platform("Plateforme", 0, 100, tag, 14);
		Host.Frame();
		Assert.Equal(!solid, Physics.GetIgnoreLayerCollision(14, 9));
	}

	[Fact]
	public void AnElevatorCarriesThePlayerUntilHeJumps()
	{
		// At x 60 the player is past the ground's right end at 20, so only the lift holds him.
		scriptPlayer player = Player(60, 8);
		GameObject lift = Platform("Ascenseur", 60, 0, "Decor_Elevator", 14);
		Host.Run(0.1f);
		lift.transform.position += new Vector3(0, 5, 0);
		Host.Frame();
		// Raising the lift by 5 lifts the player centre from 8 to 13, with the player parented to
		// the lift until space unparents him.
		Assert.Equal(13f, player.transform.position.y, 3);
		Assert.Equal(lift.transform, player.transform.parent);
		Host.Press("space");
		Host.Frame();
		Assert.Null(player.transform.parent);
	}

	[Theory]
	[InlineData(true, 7f, true)]
	[InlineData(true, 20.5f, false)]
	[InlineData(false, 7f, false)]
	[InlineData(false, 10f, true)]
	public void AnElevatorOverheadStopsCollidingFrom7To20Units(bool byPlayer, float distance, bool ignored)
	{
		// Either the player or a scriptRaycastPlayerPlateform object sits at y 8; the rows show
		// they differ, one ignoring at 7 and the other at 10.
		if (byPlayer) Player(0, 8);
		else Make<scriptRaycastPlayerPlateform>("RaycastPlateforme").transform.position = new Vector3(0, 8, 0);
		Platform("Ascenseur", 0, 10 + distance, "elevator", 21);
		Host.Frame();
		Assert.Equal(ignored, Physics.GetIgnoreLayerCollision(21, 9));
	}

	[Theory]
	[InlineData("Decor", false, true)]
	[InlineData("Untagged", true, true)]
	[InlineData("Untagged", false, false)]
	public void AJumpPassesADecorCeilingOrAPlatformWithoutCollision(string tag, bool noCollision, bool passes)
	{
		scriptPlayer player = Player(0, 8);
		// A ceiling on layer 0 with its underside at 20; a 25-unit jump clears y 22 only for a
		// Decor tag or with scriptPlateformCollision added.
		GameObject ceiling = Platform("Plafond", 0, 22, tag, 0);
		if (noCollision) ceiling.AddComponent<scriptPlateformCollision>();
		Jump(0.5f);
		Assert.Equal(passes, player.transform.position.y > 22);
	}

	[Theory]
	[InlineData("PlayerTriggerTouch", true)]
	[InlineData("Ennemi", false)]
	public void ACrumblingPlatformPlaysOnceWhenThePlayerTouchesIt(string toucher, bool plays)
	{
		GameObject plate = Make("Plateforme", typeof(Animation));
		Box("Touche", Vector3.zero, new Vector3(4, 1, 1), true).AddComponent<scriptDestructblePlateforme>().objPlateforme = plate.transform;
		GameObject touch = Box(toucher, Vector3.zero, Vector3.one, true);
		Host.Run(0.5f);
		Assert.Equal(plays, plate.animation.isPlaying);
		// After the toucher moves away, the animation must end within 0.6 seconds without starting
		// again.
		touch.transform.position = new Vector3(0, 50, 0);
		Host.Run(0.6f);
		Assert.False(plate.animation.isPlaying);
	}

	[Fact]
	public void APadCarriesThePlayerOnceAttachedAndMeasuresItsRise()
	{
		scriptPlayer player = Player(60, 8);
		GameObject pad = Platform("Pad", 60, 0, "Untagged", 0);
		var move = pad.AddComponent<padMovement>();
		Host.Run(0.1f);
		pad.SendMessage("attach");
		pad.transform.position += new Vector3(0, 2, 0);
		pad.SendMessage("ControlPositionY");
		Host.Frame();
		Assert.Equal(10f, player.transform.position.y, 3);
		// A rise of 2 lifts the attached player from 8 to 10 and is expected to give diff 2000.
		Assert.Equal(2000f, move.diff, 1);
		Host.Run(0.3f);
		// The pad centre started at -1, so after the 2-unit rise posOldY holds its y of 1.
		Assert.Equal(1f, move.posOldY, 3);
		Host.Press("space");
		Host.Frame();
		// After jumping off, a second attach must not parent the player again.
		pad.SendMessage("attach");
		Assert.Null(player.transform.parent);
	}
}
