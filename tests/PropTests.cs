/*
 * Checks the level props and effects: triggers that drop barrels and a ramp, checkpoints, a wind
 * zone, and animation, material, camera shake, UV scroll and particle scripts. Each test wires
 * public fields by hand, runs a frame, then sends the trigger or collision messages and checks the
 * result.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityStandardAssets.Effects;
using Xunit;

public class PropTests : EngineTest
{
	[Fact]
	public void TriggersDropTheBarrelsAndTheRamp ()
	{
		BarrelsGravity barrels = Add<BarrelsGravity> ();
		// Gravity is switched off first so that turning it back on can only come from the trigger
		// messages.
		barrels.barallelRigidbodies = new[] { Add<Rigidbody> (), Add<Rigidbody> () };
		BottomTrigger bottom = Add<BottomTrigger> ();
		bottom._rampTrans = Add<Rigidbody> ("Ramp").transform;
		foreach (Rigidbody body in new[] { barrels.barallelRigidbodies[0], barrels.barallelRigidbodies[1], bottom._rampTrans.GetComponent<Rigidbody> () })
			body.useGravity = false;
		Engine.Frame ();
		barrels.gameObject.SendMessage ("OnTriggerEnter");
		bottom.gameObject.SendMessage ("OnTriggerEnter");
		Assert.True (barrels.barallelRigidbodies[0].useGravity && barrels.barallelRigidbodies[1].useGravity);
		Assert.True (bottom._rampTrans.GetComponent<Rigidbody> ().useGravity);
	}

	[Fact]
	public void EachCheckpointPassedFillsTheNextSlot ()
	{
		LevelTwoManager manager = Add<LevelTwoManager> ();
		// After the two passes slot 0 is still empty while slots 1 and 2 hold the two checkpoints
		// in order, and the index ends at 2.
		manager.checkpoints = new Transform[3];
		Image image = Add<Image> ();
		Sprite green = new Sprite ();
		levleTwoCheckpointIntegration[] checkpoints = { Add<levleTwoCheckpointIntegration> (), Add<levleTwoCheckpointIntegration> () };
		foreach (levleTwoCheckpointIntegration checkpoint in checkpoints) {
			checkpoint.lvlinstance = manager;
			checkpoint.changIMG = image;
			checkpoint.greenIMG = green;
			// Each checkpoint turns itself off when passed and switches the shared image to the
			// green sprite.
			checkpoint.gameObject.SendMessage ("OnTriggerEnter");
			Assert.False (checkpoint.gameObject.activeSelf);
		}
		Assert.Equal (new[] { null, checkpoints[0].transform, checkpoints[1].transform }, manager.checkpoints);
		Assert.Equal (2, manager.currentCheckpointindex);
		Assert.Same (green, image.sprite);
	}

	[Fact]
	public void WindPushesTheBodyInsideTheZoneOnly ()
	{
		Level level = Level.Build ();
		WIndScript wind = Add<WIndScript> ("Wind");
		// The wind script is given the controller's object, and only the body's ConstantForce is
		// read: -3 on x after enter and stay, back to 0 after exit.
		wind.iManager = level.controller.gameObject;
		wind.forceWnd = new Vector3 (-3, 0, 0);
		Engine.Frame ();
		level.go.onClick.Invoke ();
		wind.gameObject.SendMessage ("OnTriggerEnter");
		Engine.Frame ();
		wind.gameObject.SendMessage ("OnTriggerStay");
		Engine.Frame ();
		Assert.Equal (-3, level.body.GetComponent<ConstantForce> ().force.x);
		wind.gameObject.SendMessage ("OnTriggerExit");
		Engine.Frame ();
		Assert.Equal (0, level.body.GetComponent<ConstantForce> ().force.x);
	}

	[Fact]
	public void EffectsPlayOnTheirCues ()
	{
		AnimationPlayScript play = Add<AnimationPlayScript> ();
		play.rmAnim = Add<Animator> ();
		play.gameObject.SendMessage ("OnTriggerEnter");
		Assert.True (play.rmAnim.GetBool ("PlayAnim"));

		MeshRenderer wall = Add<MeshRenderer> ();
		// Colliding swaps the wall to the glass material, and the exit message puts back the same
		// material instance.
		Material own = wall.material = new Material ();
		TransParencyScript glass = wall.gameObject.AddComponent<TransParencyScript> ();
		glass._changeM = new Material ();
		Transform camera = Level.Make ("Camera").transform;
		camera.localPosition = new Vector3 (1, 2, 3);
		CameraShake shake = camera.gameObject.AddComponent<CameraShake> ();
		shake.shakeDuration = 0.5f;
		Renderer water = Add<Renderer> ();
		water.material = new Material ();
		water.gameObject.AddComponent<ScrollingUVs_Layers> ();
		ParticleSystemMultiplier fire = Add<ParticleSystemMultiplier> ();
		fire.multiplier = 3;
		ParticleSystem sparks = Add<ParticleSystem> ("Sparks", fire.gameObject);

		// At 0.1 s the 0.5 s shake is still moving the camera off z 3; after 0.7 s it is back at
		// its starting z.
		Engine.Frame (0.1f);
		wall.gameObject.SendMessage ("OnCollisionEnter");
		Assert.Same (glass._changeM, wall.material);
		wall.gameObject.SendMessage ("OnCollisionExit");
		Assert.Same (own, wall.material);
		Assert.NotEqual (3, camera.localPosition.z);
		Assert.True (sparks.isPlaying);
		// With a multiplier of 3, the child particle system plays with size and speed multipliers
		// of 3 and a lifetime multiplier of 2.
		Assert.Equal (new[] { 3f, 3f, 2f }, new[] { sparks.main.startSizeMultiplier, sparks.main.startSpeedMultiplier, sparks.main.startLifetimeMultiplier });
		Frames (6, 0.1f);
		Assert.Equal (3, camera.localPosition.z);
		// The water's main texture offset reaches 0.7 after 0.7 s, and a frame with the renderer
		// disabled does not move it.
		Assert.Equal (0.7f, water.material.GetTextureOffset ("_MainTex").x, 4);
		water.enabled = false;
		Engine.Frame (0.1f);
		Assert.Equal (0.7f, water.material.GetTextureOffset ("_MainTex").x, 4);
	}
}
