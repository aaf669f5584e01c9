/*
 * Checks the level's UI scripts: the Go button, goals, timer, pause menu, home, retry and next
 * buttons, end-of-level tallies and the lives counter. Most tests start from Started, which builds
 * a level and runs one frame, leaving time frozen at scale 0 until Go is clicked. AssertLoaded
 * holds the checks that a scene change is expected to leave behind.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class LevelUiTests : EngineTest
{
	Level level;

	Level Started ()
	{
		level = Level.Build ();
		Engine.Frame ();
		return level;
	}

	/// <summary>
	/// When the canvas should be hidden, its first eight children must be inactive and the load
	/// panel shown; in every case the time scale is back to 1 and the given build index is active.
	/// With canvasHidden false the child loop is skipped and the load panel must stay hidden.
	/// </summary>
	void AssertLoaded (int scene, bool canvasHidden = true)
	{
		for (int i = 0; i < 8 && canvasHidden; i++)
			Assert.False (level.canvas.transform.GetChild (i).gameObject.activeSelf);
		Assert.Equal (canvasHidden, level.loadPanel.activeSelf);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (scene, SceneManager.GetActiveScene ().buildIndex);
	}

	[Fact]
	public void GoUnfreezesTimeAndShowsTheHud ()
	{
		// Go consumes the DoubleCoins flag, setting it back to 0, shows the first three HUD
		// children and hides the Go panel and its backdrop.
		PlayerPrefs.SetInt ("DoubleCoins", 1);
		Started ();
		Assert.Equal (0, Time.timeScale);
		level.go.onClick.Invoke ();
		for (int i = 0; i < 3; i++)
			Assert.True (level.canvas.transform.GetChild (i).gameObject.activeSelf);
		Assert.False (level.goPanel.activeSelf || level.pannelBG.activeSelf);
		Assert.Equal (0, PlayerPrefs.GetInt ("DoubleCoins"));
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void ClosingTheGoalsLoadsSceneOne ()
	{
		Started ();
		CloseGoalsScript goals = Add<Button> ("Goals").gameObject.AddComponent<CloseGoalsScript> ();
		goals.CanvasTask = Level.Make ("CanvasTask");
		// Time is forced to 1 so the next frame shows that the goals script itself freezes it to
		// 0.
		Time.timeScale = 1;
		Engine.Frame ();
		Assert.Equal (0, Time.timeScale);
		goals.GetComponent<Button> ().onClick.Invoke ();
		Assert.False (goals.CanvasTask.activeSelf);
		AssertLoaded (1);
	}

	[Fact]
	public void TheTimerShowsMinutesAndSecondsAndStopsWhilePaused ()
	{
		Started ().go.onClick.Invoke ();
		// 124 frames of 0.5 s are 62 s, shown as "01 : 02"; ten more frames at time scale 0 do not
		// change it.
		Frames (124, 0.5f);
		Text text = level.timer.GetComponent<Text> ();
		Assert.Equal ("01 : 02", text.text);
		Time.timeScale = 0;
		Frames (10, 0.5f);
		Assert.Equal ("01 : 02", text.text);
		// Once the timer stops displaying, a TimeTaken label shows the same 62 s even though 2 s
		// more of frames pass.
		level.timer.timeDisplaying = false;
		TimeTaken taken = Add<Text> ("Taken").gameObject.AddComponent<TimeTaken> ();
		taken.isActive = true;
		Time.timeScale = 1;
		Frames (20, 0.1f);
		Assert.Equal ("01 : 02", taken.GetComponent<Text> ().text);
	}

	[Fact]
	public void PauseStopsTimeAndSilencesTheLevelUntilContinue ()
	{
		Started ().go.onClick.Invoke ();
		Engine.Frame ();
		// The music source is added after Go, and pausing must disable it while the pause menu
		// animator's IsdisPlayed flag and the backdrop are on.
		AudioSource audio = Add<AudioSource> ("Music");
		audio.gameObject.AddComponent<AudioScript> ();
		level.pause.onClick.Invoke ();
		level.pauseMenu.SendMessage ("AnimationEventPause");
		Engine.Frame ();
		Assert.True (level.pauseMenu.GetComponent<Animator> ().GetBool ("IsdisPlayed") && level.pannelBG.activeSelf);
		Assert.Equal (0, Time.timeScale);
		Assert.False (audio.enabled);
		level.resume.onClick.Invoke ();
		Engine.Frame ();
		Assert.False (level.pauseMenu.GetComponent<Animator> ().GetBool ("IsdisPlayed") || level.pannelBG.activeSelf);
		Assert.Equal (1, Time.timeScale);
		Assert.True (audio.enabled);
		// The CrashedPause message on the pause menu also stops time.
		level.pauseMenu.SendMessage ("CrashedPause");
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void HomeUnfreezesTimeAndLoadsTheMenus ()
	{
		HomeButtonScript home = Add<HomeButtonScript> ("Home", Started ().canvas);
		Engine.Frame ();
		Time.timeScale = 0;
		// Modes stores 1 under "Modes" and goes to scene 1; the level-complete home button also
		// clears DoubleReward.Crossdouble.
		home.Modes ();
		Assert.Equal (1, PlayerPrefs.GetInt ("Modes"));
		AssertLoaded (1);
		DoubleReward.Crossdouble = true;
		Time.timeScale = 0;
		home.HomeButtonCall_levelcomp ();
		Assert.False (DoubleReward.Crossdouble);
		AssertLoaded (1);
	}

	[Fact]
	public void RetryAndNextLoadThisAndTheNextScene ()
	{
		SceneManager.LoadScene (3);
		Started ();
		Button retry = Add<Button> ("Retry");
		retry.gameObject.AddComponent<RetryButtonScript> ();
		Button next = Add<Button> ("Next");
		next.gameObject.AddComponent<NextButtonScript> ();
		Engine.Frame ();
		DoubleReward.Crossdouble = true;
		Time.timeScale = 0;
		// Retry reloads scene 3 without showing the load panel, and clears the double-reward flag;
		// Next then goes to scene 4 through the load panel.
		retry.onClick.Invoke ();
		Assert.False (DoubleReward.Crossdouble);
		AssertLoaded (3, false);
		next.onClick.Invoke ();
		AssertLoaded (4);
		// The UI manager's own buttons: NextButton moves from 4 to 5, RetryButton stays on 5, and
		// HomeButton goes to scene 0 and sets the time scale back to 1.
		level.ui.NextButton ();
		Assert.Equal (5, SceneManager.GetActiveScene ().buildIndex);
		Time.timeScale = 0;
		level.ui.RetryButton ();
		Assert.Equal (5, SceneManager.GetActiveScene ().buildIndex);
		Time.timeScale = 0;
		level.ui.HomeButton ();
		Assert.Equal (0, SceneManager.GetActiveScene ().buildIndex);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void LevelCompleteTalliesCountUpAndEndOnTheirValues ()
	{
		LevelCompleteBonus bonus = Add<Text> ().gameObject.AddComponent<LevelCompleteBonus> ();
		StuntBonus stunt = Add<Text> ().gameObject.AddComponent<StuntBonus> ();
		TotalBonus total = Add<Text> ().gameObject.AddComponent<TotalBonus> ();
		bonus.tmb = total.tmb = 1000;
		bonus.isActive = stunt.isActive = total.isActiveA = true;
		// After one 0.5 s frame the bonus tally shows 363 of 1000 and the stunt tally 63; after
		// 2.5 s they end on 1000 and 150, while the total ends on 500, half of tmb.
		Engine.Frame (0.5f);
		Assert.Equal ("363", bonus.GetComponent<Text> ().text);
		Assert.Equal ("63", stunt.GetComponent<Text> ().text);
		Frames (4, 0.5f);
		Assert.Equal ("1000", bonus.GetComponent<Text> ().text);
		Assert.Equal ("150", stunt.GetComponent<Text> ().text);
		Assert.Equal ("500", total.GetComponent<Text> ().text);
	}

	[Theory]
	[InlineData ("DoubleCoins")]
	[InlineData ("DoubleCoinsx2")]
	public void TheTotalIsFullWhenCoinsAreDoubled (string key)
	{
		// With either doubling flag set, the total ends on the full tmb of 1000 instead of 500
		// within 1.5 s.
		PlayerPrefs.SetInt (key, 1);
		TotalBonus total = Add<Text> ().gameObject.AddComponent<TotalBonus> ();
		total.tmb = 1000;
		total.isActiveA = true;
		Frames (3, 0.5f);
		Assert.Equal ("1000", total.GetComponent<Text> ().text);
	}

	[Fact]
	public void LivesAreShown ()
	{
		Started ().go.onClick.Invoke ();
		Engine.Frame ();
		// Three lives are shown one frame after Go.
		Assert.Equal ("3", level.lives.GetComponent<Text> ().text);
	}
}
