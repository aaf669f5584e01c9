/*
 * Build creates the bike, the input manager, the canvas with its panels and the UI manager. It
 * returns a Level whose fields hold the handles the host drives afterwards. Make is the only place
 * objects are created here, so every object gets its tag before it is parented. Part adds a
 * Collider and then a Rigidbody. Objects are made in the order their parents must list them, since
 * each Make appends to the parent's children. The HUD panels are hidden before their scripts are
 * added, so the stub's Frame gives those scripts no Start while the panels stay hidden.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The host's part for one level: builds the objects the level's scene holds, in the tags and child
/// order that the scripts look up.
/// </summary>
public class Level
{
	public GameObject canvas, goPanel, pannelBG, loadPanel, pauseMenu;
	public Rigidbody rearWheel, frontWheel, body;
	public Fall rider;
	public AccordController controller;
	public Button go, pause, resume;
	public TimerScript timer;
	public LifeScript lives;
	public UIManager ui;

	public static GameObject Make (string name, GameObject parent = null, string tag = "Untagged")
	{
		GameObject made = new GameObject (name) { tag = tag };
		// With no parent, parent?.transform is null, and SetParent(null) leaves the object at the
		// root.
		made.transform.SetParent (parent?.transform);
		return made;
	}

	static Rigidbody Part (string name, GameObject parent)
	{
		GameObject part = Make (name, parent);
		part.AddComponent<Collider> ();
		return part.AddComponent<Rigidbody> ();
	}

	public static Level Build ()
	{
		Level level = new Level ();
		GameObject bike = Make ("Motorcycle", null, "Motorcycle");
		level.rearWheel = Part ("RearWheel", bike);
		level.rearWheel.gameObject.AddComponent<CollisionDetection> ();
		// Body sits under Frame, so the Motorcycle's children run RearWheel, Frame, FrontFork,
		// RearFork, FrontWheel at indices 0 to 4.
		level.body = Part ("Body", Make ("Frame", bike));
		level.body.gameObject.AddComponent<ConstantForce> ();
		level.rider = Make ("Rider", level.body.gameObject).AddComponent<Fall> ();
		GameObject smoke = Make ("Smoke", level.body.gameObject);
		Make ("SmokeRear", smoke).AddComponent<ParticleSystem> ();
		Make ("SmokeFront", smoke).AddComponent<ParticleSystem> ();
		Part ("FrontFork", bike);
		Part ("RearFork", bike);
		level.frontWheel = Part ("FrontWheel", bike);
		level.frontWheel.gameObject.AddComponent<CollisionDetection> ();
		level.controller = Make ("InputManager", null, "InputManager").AddComponent<AccordController> ();

		// Canvas children 0-2 are the HUD panels, 8 the load panel; the others sit between them.
		level.canvas = Make ("Canvas", null, "Canvas");
		GameObject timerPanel = Make ("TimerPanel", level.canvas);
		GameObject lifePanel = Make ("LifePanel", level.canvas);
		GameObject controls = Make ("ControlsPanel", level.canvas);
		level.goPanel = Make ("GoPanel", level.canvas);
		level.pannelBG = Make ("PannelBG", level.canvas);
		level.pauseMenu = Make ("PauseMenu", level.canvas, "PauseMenu");
		Make ("LevelCompletePanel", level.canvas).SetActive (false);
		Make ("CrashedPanel", level.canvas).SetActive (false);
		level.loadPanel = Make ("LoadPanel", level.canvas);
		foreach (GameObject hidden in new[] { timerPanel, lifePanel, controls, level.loadPanel })
			hidden.SetActive (false);

		GameObject timer = Make ("Timer", timerPanel);
		timer.AddComponent<Text> ();
		level.timer = timer.AddComponent<TimerScript> ();
		GameObject lives = Make ("Lives", lifePanel);
		lives.AddComponent<Text> ();
		level.lives = lives.AddComponent<LifeScript> ();

		GameObject go = Make ("Go", level.goPanel);
		level.go = go.AddComponent<Button> ();
		GoButtonScript goScript = go.AddComponent<GoButtonScript> ();
		goScript.disablePannel = new GameObject[3];
		goScript.PannelBG = level.pannelBG;

		level.pauseMenu.AddComponent<Animator> ();
		// Program sends AnimationEventPause to the pause menu, and SendMessage tries that name on
		// every component here, this one included.
		level.pauseMenu.AddComponent<AnimationEvent> ();
		GameObject pause = Make ("Pause", controls);
		level.pause = pause.AddComponent<Button> ();
		pause.AddComponent<PauseScript> ();
		GameObject resume = Make ("Continue", level.pauseMenu);
		level.resume = resume.AddComponent<Button> ();
		resume.AddComponent<ContinuScript> ();

		level.ui = Make ("UMG", null, "UMG").AddComponent<UIManager> ();
		// The UI manager gets the same PannelBG object that the Go button's script holds.
		level.ui.pannelBG = level.pannelBG;
		return level;
	}
}
