/*
 * Main resets the engine, builds a level and plays it in 0.02 s frames. It plays the player's part
 * by invoking button listeners, calling the controller and sending collision messages to the
 * wheels. It stands in for physics by setting the body's rotation by hand.
 */
using System;
using UnityEngine;

/// <summary>
/// Plays one level as the host would: Go, throttle on the ground, a flip in the air, landing, then
/// pause and resume, printing the bike's state each second.
/// </summary>
public static class Program
{
	static int frames;

	static void Play (Level level, float seconds)
	{
		// The frame count is seconds over the step, rounded: 0.5 gives 25 frames and 1.5 gives 75.
		for (int i = 0; i < (int)Math.Round (seconds / 0.02f); i++) {
			Engine.Frame ();
			// frames runs across all Play calls, so prints come every 50 frames: the whole run is
			// 50+150+75+75+100+100 = 550 frames, giving 11 lines.
			if (++frames % 50 == 0)
				Console.WriteLine ("{0,3}s  timer {1}  rear wheel spin {2,5:F1}  pitch {3:F2}  flipcount {4}  timeScale {5}", frames / 50, level.timer.GetComponent<UnityEngine.UI.Text> ().text, level.rearWheel.angularVelocity.magnitude, level.controller.pitch, PlayerPrefs.GetInt ("flipcount"), Time.timeScale);
		}
	}

	static void Wheels (Level level, string message)
	{
		// CollisionDetection's handlers take no arguments, so the stub's SendMessage finds them by
		// name.
		level.rearWheel.gameObject.SendMessage (message);
		level.frontWheel.gameObject.SendMessage (message);
	}

	public static void Main ()
	{
		Engine.Clear ();
		Level level = Level.Build ();
		Play (level, 1);
		Console.WriteLine ("Go");
		level.go.onClick.Invoke ();
		Wheels (level, "OnCollisionEnter");
		level.controller.AccelerateA (true);
		Play (level, 3);
		Console.WriteLine ("Off the ramp: throttle off, a flip in the air");
		level.controller.AccelerateA (false);
		Wheels (level, "OnCollisionExit");
		Play (level, 0.5f);
		level.body.rotation = Quaternion.Euler (0, 0, 215);
		Play (level, 0.5f);
		level.body.rotation = Quaternion.Euler (0, 0, 340);
		Play (level, 0.5f);
		Console.WriteLine ("Landed");
		level.body.rotation = Quaternion.identity;
		Wheels (level, "OnCollisionEnter");
		Play (level, 1.5f);
		Console.WriteLine ("Pause");
		level.pause.onClick.Invoke ();
		level.pauseMenu.SendMessage ("AnimationEventPause");
		Play (level, 2);
		Console.WriteLine ("Continue");
		level.resume.onClick.Invoke ();
		Play (level, 2);
	}
}
