/*
 * Drives the motorcycle controller on a level built by Level.Build and checks how it responds to
 * throttle, brake, lean and jump, and how it counts flips and air time from wheel contact
 * messages. Each test uses the fixed 0.02 s frames of EngineTest.Frames, so 25 frames are 0.5 s of
 * game time. The last test calls the controller's scene-loading methods and checks which build
 * index or scene becomes active.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class BikeTests : EngineTest
{
	Level level;

	public BikeTests () => level = Level.Build ();

	/// <summary>
	/// Builds the riding state each test starts from: one frame runs, then Go is clicked and each
	/// requested wheel gets OnCollisionEnter so it counts as grounded. A second frame lets the
	/// controller see that contact, so Riding(false, false) leaves the bike fully airborne.
	/// </summary>
	Level Riding (bool rear = true, bool front = true)
	{
		Engine.Frame ();
		level.go.onClick.Invoke ();
		if (rear)
			level.rearWheel.gameObject.SendMessage ("OnCollisionEnter");
		if (front)
			level.frontWheel.gameObject.SendMessage ("OnCollisionEnter");
		Engine.Frame ();
		return level;
	}

	[Fact]
	public void ThrottleSpinsTheRearWheelAndRaisesThePitch ()
	{
		AccordController bike = Riding ().controller;
		// The rear wheel's spin cap is 48, and the wheel, body, Motorcycle and Ragdoll layer pairs
		// are set to ignore each other's collisions.
		Assert.Equal (48, level.rearWheel.maxAngularVelocity);
		Assert.True (Physics.GetIgnoreCollision (level.rearWheel.GetComponent<Collider> (), level.body.GetComponent<Collider> ()));
		Assert.True (Physics.GetIgnoreLayerCollision (LayerMask.NameToLayer ("Motorcycle"), LayerMask.NameToLayer ("Ragdoll")));
		bike.AccelerateA (true);
		// 25 frames are 0.5 s of held throttle, which spins only the rear wheel (negative z) and
		// lifts the engine pitch above 1.4.
		Frames (25);
		Assert.True (level.rearWheel.angularVelocity.z < -20);
		Assert.Equal (0, level.frontWheel.angularVelocity.magnitude);
		Assert.True (bike.pitch > 1.4f);
		Assert.False (bike.tyreBurnoutSmokeRear.isPlaying);
		// A linear speed of 6 starts the burnout smoke on both tyres within one frame.
		level.rearWheel.velocity = new Vector3 (6, 0, 0);
		Frames (1);
		Assert.True (bike.tyreBurnoutSmokeRear.isPlaying && bike.tyreBurnoutSmokeFront.isPlaying);
		bike.AccelerateA (false);
		// One second after the throttle is released, the pitch has settled back to exactly 0.5.
		Frames (50);
		Assert.Equal (0.5f, bike.pitch);
	}

	[Fact]
	public void ThrottleInTheAirAddsNoDrive ()
	{
		// With neither wheel grounded, 10 frames of throttle leave the rear wheel still.
		Riding (false, false).controller.AccelerateA (true);
		Frames (10);
		Assert.Equal (0, level.rearWheel.angularVelocity.magnitude);
	}

	[Fact]
	public void BrakeLocksTheWheelsOnlyWithBothGrounded ()
	{
		// With only the rear wheel grounded, the brake does not lock it; once the front wheel
		// lands as well, both wheels freeze their rotation until the brake is released.
		Riding (true, false).controller.BrakeB (true);
		Frames (2);
		Assert.False (level.rearWheel.freezeRotation);
		level.frontWheel.gameObject.SendMessage ("OnCollisionEnter");
		Frames (1);
		Assert.True (level.rearWheel.freezeRotation && level.frontWheel.freezeRotation);
		level.controller.BrakeB (false);
		Frames (1);
		Assert.False (level.rearWheel.freezeRotation);
	}

	[Fact]
	public void LeanTurnsTheBodyAndJumpLiftsItOnlyFromTheGround ()
	{
		AccordController bike = Riding ().controller;
		// Leaning left sets the body's spin to 7 within two frames, and switching to right turns
		// that spin negative.
		bike.groundLeftR (true);
		Frames (2);
		Assert.Equal (7, level.body.angularVelocity.z, 3);
		bike.groundLeftR (false);
		bike.groundRightR (true);
		Frames (3);
		Assert.True (level.body.angularVelocity.z < 0);
		bike.jumpJ (true);
		Frames (1);
		Assert.Equal (5.4f, level.body.velocity.y, 3);
		// After the first jump from the ground gives a lift of 5.4, both wheels leave the ground
		// and three more frames end at 10.8, twice the first lift rather than 5.4 more for each of
		// those frames.
		level.rearWheel.gameObject.SendMessage ("OnCollisionExit");
		level.frontWheel.gameObject.SendMessage ("OnCollisionExit");
		Frames (3);
		Assert.Equal (10.8f, level.body.velocity.y, 3);
	}

	/// <summary>
	/// Rolls the body to 215 degrees for one frame, then to the landing angle for one frame; in the
	/// air this counts as one flip in the flipcount pref.
	/// </summary>
	void Flip (float landing)
	{
		level.body.rotation = Quaternion.Euler (0, 0, 215);
		Frames (1);
		level.body.rotation = Quaternion.Euler (0, 0, landing);
		Frames (1);
	}

	[Fact]
	public void AFlipInTheAirCountsOnce ()
	{
		Riding (false, false);
		Flip (340);
		Assert.Equal (1, PlayerPrefs.GetInt ("flipcount"));
		// Three frames pass between the two flips before the second one (landing at 20 degrees)
		// raises the count to 2.
		Frames (3);
		Flip (20);
		Assert.Equal (2, PlayerPrefs.GetInt ("flipcount"));
	}

	[Fact]
	public void MaxAirTimeIsTheLongestSingleJump ()
	{
		AccordController bike = Riding (false, false).controller;
		// Two airborne spells, 50 frames (1.0 s) and then 25 frames (0.5 s), so the stored maximum
		// must be close to the longer one and not their 1.5 s sum.
		for (int jump = 50; jump > 0; jump -= 25) {
			level.rearWheel.gameObject.SendMessage ("OnCollisionExit");
			Frames (jump);
			level.rearWheel.gameObject.SendMessage ("OnCollisionEnter");
			Frames (2);
		}
		Assert.InRange (bike.maxAirTIme, 1, 1.1f);
	}

	[Fact]
	public void NoFlipCountsOnTheGroundOrAfterTheRiderCrashed ()
	{
		Riding ();
		Flip (340);
		level.rearWheel.gameObject.SendMessage ("OnCollisionExit");
		level.frontWheel.gameObject.SendMessage ("OnCollisionExit");
		// Both flips happen with the bike on the ground at first and then after the rider's
		// collision, so neither of them counts.
		level.rider.gameObject.SendMessage ("OnCollisionEnter");
		Frames (1);
		Flip (340);
		Assert.Equal (0, PlayerPrefs.GetInt ("flipcount"));
	}

	[Fact]
	public void TheInputManagerLoadsEachLevelAndTheMainScreen ()
	{
		string[] levels = { "lvlO", "lvlT", "lvlTh", "lvlFr", "lvlFv", "lvlSx", "lvlSev", "lvlEigh", "lvlNine", "lvlTen", "lvlEleven", "lvlTwelve", "lvlThirteen", "lvlFourteen", "lvlFifteen", "lvlSixteen", "lvlSevteen", "lvlEighteen", "lvlNinteen", "lvlTwenteen" };
		for (int i = 0; i < levels.Length; i++) {
			// Each listed method, called by name through reflection, must load the build index
			// equal to its position in the list, from 0 to 19.
			typeof (AccordController).GetMethod (levels[i]).Invoke (level.controller, null);
			Assert.Equal (i, SceneManager.GetActiveScene ().buildIndex);
		}
		// With two scenes in the build list, Restart must reload the active scene "Forest" and
		// fire sceneLoaded exactly once.
		Engine.buildList = new[] { "Menu", "Forest" };
		SceneManager.LoadScene (1);
		int loads = 0;
		SceneManager.sceneLoaded += (scene, mode) => loads++;
		level.controller.Restart ();
		Assert.Equal ("Forest", SceneManager.GetActiveScene ().name);
		Assert.Equal (1, loads);
		level = Level.Build ();
		// A fresh level with a Home button that carries HomePageScript must load build index 20
		// when clicked.
		Button home = Add<Button> ("Home");
		home.gameObject.AddComponent<HomePageScript> ();
		Engine.Frame ();
		home.onClick.Invoke ();
		Assert.Equal (20, SceneManager.GetActiveScene ().buildIndex);
	}
}
