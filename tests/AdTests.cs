/*
 * The ad buttons' scripts are driven through the stub Advertisement. Each click first sets
 * Engine.readyAd, which Show uses once and clears, then runs the Button's onClick listeners.
 * AdButton builds a button laid out as the scenes hold it and runs one frame, so the new script
 * starts before any click. Results are read back from what the scripts change: coins in
 * PlayerPrefs, Engine.reported, lives, Time.timeScale, Animator bools and the active scene.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class AdTests : EngineTest
{
	/// <summary>An ad button as the scenes hold it: its toast Animator on child 3.</summary>
	static T AdButton<T> (GameObject parent = null) where T : MonoBehaviour, new()
	{
		GameObject button = Add<Button> ("AdButton", parent).gameObject;
		for (int i = 0; i < 4; i++)
			Level.Make ("Child", button);
		button.transform.GetChild (3).gameObject.AddComponent<Animator> ();
		T script = button.AddComponent<T> ();
		// One frame lets the stub run the script's Start, since Start runs only inside
		// Engine.Frame.
		Engine.Frame ();
		return script;
	}

	static void Click (Component button, ShowResult? ad)
	{
		// A null ad leaves IsReady false, which is the case the toast checks use.
		Engine.readyAd = ad;
		button.GetComponent<Button> ().onClick.Invoke ();
	}

	/// <summary>
	/// This pins the toast's end: still on after 26 frames, and off within two more.
	/// </summary>
	static void AssertToast (Animator toast)
	{
		Assert.True (toast.GetBool ("toast"));
		Frames (26);
		Assert.True (toast.GetBool ("toast"));
		Frames (2);
		Assert.False (toast.GetBool ("toast"));
	}

	[Fact]
	public void AFinishedVideoEarnsCoinsAndReportsEachAchievementOnce ()
	{
		ShowVideoAdScript video = AdButton<ShowVideoAdScript> ();
		video.coinText = Add<Text> ();
		Engine.signedIn = true;
		PlayerPrefs.SetInt ("ca", 4700);
		Click (video, ShowResult.Finished);
		Click (video, ShowResult.Finished);
		// 4700 plus two finished videos gives 5700, so each finished video adds 500; the same step
		// takes 19600 to 20100 below.
		Assert.Equal ("5700", video.coinText.text);
		PlayerPrefs.SetInt ("ca", 19600);
		Click (video, ShowResult.Finished);
		Click (video, ShowResult.Finished);
		Assert.Equal (20600, PlayerPrefs.GetInt ("ca"));
		// Four videos finish, yet each achievement is reported once, in the order reached.
		Assert.Equal (new[] { (ClaasNew.achievement_coined_it, 100.0), (PlayServicesClass.achievement_earn_20000_coins, 100.0) }, Engine.reported);
	}

	[Fact]
	public void NoCoinsWithoutAFinishedVideoAndNoReportsSignedOut ()
	{
		ShowVideoAdScript video = AdButton<ShowVideoAdScript> ();
		video.coinText = Add<Text> ();
		PlayerPrefs.SetInt ("ca", 19600);
		Click (video, ShowResult.Skipped);
		Click (video, ShowResult.Failed);
		Assert.Equal (19600, PlayerPrefs.GetInt ("ca"));
		Click (video, ShowResult.Finished);
		Assert.Equal ("20100", video.coinText.text);
		// Engine.signedIn stays false in this test, so nothing is reported.
		Assert.Empty (Engine.reported);
		Click (video, null);
		AssertToast (video.toastAnim);
	}

	[Fact]
	public void AFinishedVideoContinuesTheRideWithOneMoreLife ()
	{
		GameObject crashed = Add<Animator> ("Crashed").gameObject;
		GameObject pannel = Level.Make ("Pannel", null, "Pannel");
		LifeScript lives = Add<Text> ("Lives").gameObject.AddComponent<LifeScript> ();
		ContinueButtonScript resume = AdButton<ContinueButtonScript> (Level.Make ("Buttons", crashed));
		crashed.GetComponent<Animator> ().SetBool ("cpEnabled", true);
		Time.timeScale = 0;
		Click (resume, ShowResult.Skipped);
		// Time is stopped as after a crash, and the skipped video leaves the lives at 3.
		Assert.Equal (3, lives.lives);
		Click (resume, ShowResult.Finished);
		Assert.Equal (1, Time.timeScale);
		Assert.False (crashed.GetComponent<Animator> ().GetBool ("cpEnabled") || pannel.activeSelf);
		Assert.Equal (4, lives.lives);
	}

	[Fact]
	public void AFinishedVideoSkipsToTheNextLevel ()
	{
		// Outside a frame, the load happens at once and clears every object, so it must come
		// before this test's objects are made.
		SceneManager.LoadScene (4);
		Level.Make ("Level", null, "currentLevel").transform.position = new Vector3 (4, 0, 5);
		SkipLevelScript skip = AdButton<SkipLevelScript> ();
		Click (skip, null);
		AssertToast (skip.toastAnim);
		Click (skip, ShowResult.Finished);
		Assert.Equal (1, PlayerPrefs.GetInt ("625"));
		Assert.Equal (5, SceneManager.GetActiveScene ().buildIndex);
	}

	[Fact]
	public void AFinishedVideoDoublesTheTotalOnce ()
	{
		TotalBonus total = Add<Text> ().gameObject.AddComponent<TotalBonus> ();
		total.tmb = 1000;
		total.isActiveA = true;
		DoubleReward reward = Add<Image> ("Double").gameObject.AddComponent<DoubleReward> ();
		reward.Cross2_1 = Level.Make ("Cross1");
		reward.Cross2_2 = Level.Make ("Cross2");
		Engine.Frame ();
		Engine.readyAd = ShowResult.Finished;
		reward.DoubleReward_click ();
		Frames (3, 0.5f);
		Assert.Equal ("1000", total.GetComponent<Text> ().text);
		Assert.Equal (0.5f, reward.GetComponent<Image> ().color.a);
		Assert.True (reward.Cross2_1.activeSelf && reward.Cross2_2.activeSelf);
		Engine.readyAd = ShowResult.Finished;
		reward.DoubleReward_click ();
		// The ad set just before is still ready, so the second click did not call Show, which
		// would have cleared it.
		Assert.True (Advertisement.IsReady ("rewardedVideo"));
	}
}
