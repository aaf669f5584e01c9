/*
 * Checks the menu scripts: level-select buttons, world star counters, the sound toggle, the timed
 * special offer and its sheets, the exit dialog, the coin-gated button and the progress wipe.
 * Progress lives in PlayerPrefs, so each test seeds keys before the first frame and reads the
 * scene objects' active flags or text after it. LevelButton and World build the child layouts
 * these scripts index by position, and Shown reads the active flags of those children in order.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : EngineTest
{
	/// <summary>A level-select button: 0 lock, 1 three stars with their lit child, 2 best time, 3 locked art.</summary>
	static KeysAndAchievements LevelButton (int index, int key)
	{
		GameObject button = Level.Make ("Level");
		Level.Make ("Lock", button);
		GameObject stars = Level.Make ("Stars", button);
		for (int i = 0; i < 3; i++)
			Level.Make ("Lit", Level.Make ("Star", stars)).SetActive (false);
		GameObject time = Level.Make ("Time", button);
		Add<Text> ("Text", time);
		Level.Make ("Locked", button);
		stars.SetActive (false);
		time.SetActive (false);
		KeysAndAchievements level = button.AddComponent<KeysAndAchievements> ();
		level.levelindex = index;
		level.levelkey = key;
		return level;
	}

	/// <summary>
	/// Returns the activeSelf flag of each direct child in child order, so with LevelButton's
	/// layout the result reads lock, stars, time, locked art.
	/// </summary>
	static bool[] Shown (Component owner) => Enumerable.Range (0, owner.transform.childCount).Select (i => owner.transform.GetChild (i).gameObject.activeSelf).ToArray ();

	[Fact]
	public void AnUnlockedLevelShowsItsStarsAndTimeAndLoads ()
	{
		// Key "3" holds 125 s, which appears on the time child as "02 : 05" (2 min 5 s); with
		// these keys the first two Lit children come on and the third stays off.
		PlayerPrefs.SetInt ("81", 1);
		PlayerPrefs.SetInt ("9", 2);
		PlayerPrefs.SetInt ("3", 125);
		KeysAndAchievements level = LevelButton (4, 3);
		// After 49 frames (0.98 s) the button still shows its locked layout; by 52 frames (1.04 s)
		// it has switched to stars and time, so the switch happens between those two points.
		Frames (49);
		Assert.Equal (new[] { true, false, false, true }, Shown (level));
		Frames (3);
		Assert.Equal (new[] { false, true, true, false }, Shown (level));
		Assert.Equal (new[] { true, true, false }, Enumerable.Range (0, 3).Select (i => level.transform.GetChild (1).GetChild (i).GetChild (0).gameObject.activeSelf));
		Assert.Equal ("02 : 05", level.transform.GetChild (2).GetComponentsInChildren<Text> ()[0].text);
		// Clicking the unlocked button loads build index 5, one more than its levelindex of 4.
		level.ClickLeveLoad ();
		Assert.Equal (5, SceneManager.GetActiveScene ().buildIndex);
	}

	[Fact]
	public void ModeFlagsUnlockTheirRangesAndALockedLevelDoesNotLoad ()
	{
		// With both mode flags set, level 8 with key 9 unlocks while level 9 with key 10 stays
		// locked, and clicking the locked one leaves scene 0 active.
		PlayerPrefs.SetInt ("ModeOne", 1);
		PlayerPrefs.SetInt ("ModeTwo", 1);
		KeysAndAchievements inRange = LevelButton (8, 9);
		KeysAndAchievements outside = LevelButton (9, 10);
		Frames (60);
		Assert.Equal (new[] { false, true, true, false }, Shown (inRange));
		Assert.Equal (new[] { true, false, false, true }, Shown (outside));
		outside.ClickLeveLoad ();
		Assert.Equal (0, SceneManager.GetActiveScene ().buildIndex);
	}

	/// <summary>
	/// Builds a world card with Lock, Name and a hidden Stars child, adds T, and sets T's public
	/// textObj field through reflection. Each T passed in needs a public field of that name, since
	/// GetField returns null otherwise and SetValue then throws.
	/// </summary>
	static T World<T> () where T : MonoBehaviour, new()
	{
		GameObject world = Level.Make ("World");
		Level.Make ("Lock", world);
		Level.Make ("Name", world);
		Level.Make ("Stars", world).SetActive (false);
		T script = world.AddComponent<T> ();
		typeof (T).GetField ("textObj").SetValue (script, Add<Text> ());
		return script;
	}

	/// <summary>
	/// Reads the same textObj field by reflection so all three world script types can be checked
	/// alike.
	/// </summary>
	static string TextOf (Component world) => ((Text)world.GetType ().GetField ("textObj").GetValue (world)).text;

	[Fact]
	public void UnlockedWorldsShowTheirStars ()
	{
		WorldStarsanLock one = World<WorldStarsanLock> ();
		one.lockUnlokkey = "wone";
		one.wstarsKey = "wones";
		WorldStarsUnlockTwo two = World<WorldStarsUnlockTwo> ();
		StarsOnly stars = Add<StarsOnly> ();
		stars.textObj = Add<Text> ();
		// Only world one's lock key and star key are seeded (star total 7); world one then hides
		// its lock and shows its stars, worlds two and three show zero stars against totals of 24
		// and 12, and StarsOnly repeats the 7 / 24 count.
		PlayerPrefs.SetInt ("wone", 1);
		PlayerPrefs.SetInt ("wones", 7);
		PlayerPrefs.SetInt ("OfferPromp", 1);
		PlayerPrefs.SetInt ("wthree", 1);
		WorldStarsanunlockThree three = World<WorldStarsanunlockThree> ();
		Engine.Frame ();
		Assert.Equal (new[] { false, true, true }, Shown (one));
		Assert.Equal (new[] { "7 / 24 ", "00 / 24 ", "00 / 12 ", "7 / 24 " }, new[] { TextOf (one), TextOf (two), TextOf (three), stars.textObj.text });
	}

	[Fact]
	public void LockedWorldsStayAsTheyWere ()
	{
		// With nothing unlocked, each world card keeps its lock and name showing, its stars hidden
		// and its text untouched.
		Component[] worlds = { World<WorldStarsanLock> (), World<WorldStarsUnlockTwo> (), World<WorldStarsanunlockThree> () };
		((WorldStarsanLock)worlds[0]).lockUnlokkey = "wone";
		Engine.Frame ();
		foreach (Component world in worlds) {
			Assert.Equal (new[] { true, true, false }, Shown (world));
			Assert.Equal ("", TextOf (world));
		}
	}

	[Fact]
	public void TheSoundButtonTogglesTheSound ()
	{
		// The listener sits on a camera tagged MainCamera next to a music source carrying
		// AudioScript, so the toggle must disable both.
		AudioListener listener = Add<Camera> ("Camera", null, "MainCamera").gameObject.AddComponent<AudioListener> ();
		AudioSource music = Add<AudioSource> ("Music");
		music.gameObject.AddComponent<AudioScript> ();
		SoundOnOffScript sound = Add<Image> ("Sound").gameObject.AddComponent<SoundOnOffScript> ();
		sound.onImage = new Sprite ();
		sound.offImage = new Sprite ();
		sound.gameObject.AddComponent<Button> ();
		Engine.Frame ();
		Assert.Same (sound.onImage, sound.GetComponent<Image> ().sprite);
		// The first click stores 1 under "sk" and shows the off sprite with sound disabled; the
		// second click stores 0 and restores both.
		sound.GetComponent<Button> ().onClick.Invoke ();
		Engine.Frame ();
		Assert.Equal (1, PlayerPrefs.GetInt ("sk"));
		Assert.Same (sound.offImage, sound.GetComponent<Image> ().sprite);
		Assert.False (listener.enabled || music.enabled);
		sound.GetComponent<Button> ().onClick.Invoke ();
		Engine.Frame ();
		Assert.Equal (0, PlayerPrefs.GetInt ("sk"));
		Assert.Same (sound.onImage, sound.GetComponent<Image> ().sprite);
		Assert.True (listener.enabled && music.enabled);
	}

	static SpecialOffer Offer ()
	{
		SpecialOffer offer = Add<SpecialOffer> ();
		offer.offerTimeLeftText = Add<Text> ();
		Engine.Frame ();
		return offer;
	}

	[Fact]
	public void ANewOfferIsCreatedAndCountedDownUntilF2 ()
	{
		SpecialOffer offer = Offer ();
		// A new offer lasts a multiple of 12 hours from 12 to 72, and its countdown begins just
		// under the full length: a 24 hour offer shows text starting "23:59:5".
		int hours = PlayerPrefs.GetInt ("OFFER_DUR");
		Assert.Equal (1, PlayerPrefs.GetInt ("OFFER_AVAIL"));
		Assert.True (hours % 12 == 0 && hours >= 12 && hours <= 72);
		Assert.Equal ($"{hours - 1:00}:59:5", offer.offerTimeLeftText.text.Substring (0, 7));
		// Pressing F2 clears OFFER_AVAIL on the next frame.
		Engine.PressKey (KeyCode.F2, true);
		Engine.Frame ();
		Assert.Equal (0, PlayerPrefs.GetInt ("OFFER_AVAIL"));
	}

	[Fact]
	public void ASavedOfferResumesUnlessItExpired ()
	{
		PlayerPrefs.SetInt ("OFFER_AVAIL", 1);
		PlayerPrefs.SetInt ("OFFER_DUR", 24);
		// 7805 s is 2 h 10 min 5 s, so 24 h minus that leaves 21:49:55 and the text starts with
		// "21:49:5".
		PlayerPrefs.SetString ("OFFER_START", DateTime.Now.AddSeconds (-7805).ToString ());
		Assert.StartsWith ("21:49:5", Offer ().offerTimeLeftText.text);
		Engine.Clear ();
		PlayerPrefs.SetInt ("OFFER_AVAIL", 1);
		PlayerPrefs.SetInt ("OFFER_DUR", 24);
		// Started 25 hours ago, a 24 hour offer has run out: no countdown is written and
		// OFFER_AVAIL is reset to 0.
		PlayerPrefs.SetString ("OFFER_START", DateTime.Now.AddHours (-25).ToString ());
		Assert.Equal ("", Offer ().offerTimeLeftText.text);
		Assert.Equal (0, PlayerPrefs.GetInt ("OFFER_AVAIL"));
	}

	[Fact]
	public void OfferSheetsOpenAndCloseAndStayHiddenOnceTaken ()
	{
		offer_sheet sheets = Add<offer_sheet> ();
		sheets.Offersheet = Add<TweenPosition> ("Sheet");
		sheets.OffersheetCongts = Add<TweenPosition> ("Congrats");
		sheets.Offersheet.to = sheets.OffersheetCongts.to = new Vector3 (0, 10, 0);
		sheets.OfferSheetBlackPage = Level.Make ("Black");
		sheets.SpecialOfferBox = Level.Make ("Box");
		sheets.OfferSheetProp = Level.Make ("Prop");
		sheets.OfferSheetBlackPage.SetActive (false);
		// Each open or close tweens the sheet between y 0 and y 10 over 60 frames (1.2 s) while
		// toggling the black page.
		sheets.OfferSheet ();
		Frames (60);
		Assert.True (sheets.OfferSheetBlackPage.activeSelf);
		Assert.Equal (10, sheets.Offersheet.transform.localPosition.y);
		sheets.OfferSheetCross ();
		Frames (60);
		Assert.False (sheets.OfferSheetBlackPage.activeSelf);
		Assert.Equal (0, sheets.Offersheet.transform.localPosition.y);
		GotPoint_sheet got = Add<GotPoint_sheet> ();
		got.GotpointsCongts = sheets.OffersheetCongts;
		got.OfferSheetBlackPage_store = sheets.OfferSheetBlackPage;
		// The congratulations sheet opened from the offer sheets is closed by GotPoint_sheet,
		// which moves it back to y 0.
		sheets.OfferSheetCongrats ();
		Frames (60);
		Assert.Equal (10, got.GotpointsCongts.transform.localPosition.y);
		got.GotPointsCross ();
		Frames (60);
		Assert.Equal (0, got.GotpointsCongts.transform.localPosition.y);
		Assert.True (sheets.SpecialOfferBox.activeSelf);
		// Once OfferPromp is set, the next frame hides the offer box and its prop.
		PlayerPrefs.SetInt ("OfferPromp", 1);
		Engine.Frame ();
		Assert.False (sheets.SpecialOfferBox.activeSelf || sheets.OfferSheetProp.activeSelf);
	}

	[Fact]
	public void TheExitDialogOpensClosesAndQuits ()
	{
		SecondryExitButtonScript exit = Add<Button> ("Exit").gameObject.AddComponent<SecondryExitButtonScript> ();
		exit._primExitAnimator = Add<Animator> ("ExitPanel");
		exit.PannelBack = Level.Make ("Back");
		// All three button animators start with Transt on, so the test can see that opening the
		// dialog turns every one of them off.
		Animator[] buttons = { exit.ButtonOneAnimator = Add<Animator> (), exit.ButtonTwoAnimator = Add<Animator> (), exit.ButtonThreeAnimator = Add<Animator> () };
		foreach (Animator button in buttons)
			button.SetBool ("Transt", true);
		exit.PannelBack.SetActive (false);
		NoButtonExitScript no = Add<NoButtonExitScript> ("No");
		no.exitPannel = exit._primExitAnimator;
		no.pannelBG = exit.PannelBack;
		ExitImgChange images = Add<ExitImgChange> ("Images");
		GameObject[] ads = { images.ExitAds1 = Level.Make ("Ad"), images.ExitAds2 = Level.Make ("Ad"), images.ExitAds3 = Level.Make ("Ad"), images.ExitAds4 = Level.Make ("Ad"), images.ExitAds5 = Level.Make ("Ad") };
		images.uicont = Add<MenuManager> ("Menu");
		Button yes = Add<Button> ("Yes");
		yes.gameObject.AddComponent<CompleteExitScript> ();
		Engine.Frame ();
		exit.GetComponent<Button> ().onClick.Invoke ();
		Assert.True (buttons.All (b => !b.GetBool ("Transt")) && exit._primExitAnimator.GetBool ("ExiTbutton") && exit.PannelBack.activeSelf);
		no.NoTap ();
		Assert.False (exit._primExitAnimator.GetBool ("ExiTbutton") || exit.PannelBack.activeSelf);
		// NoTap closes the dialog and leaves exactly one of the five exit ads active, the one at
		// the menu manager's rand minus 1.
		Assert.Equal (new[] { images.uicont.rand - 1 }, Enumerable.Range (0, 5).Where (i => ads[i].activeSelf));
		yes.onClick.Invoke ();
		// The Yes button's exit script asks the engine to quit.
		Assert.True (Engine.quitAsked);
	}

	[Fact]
	public void AGreyedButtonWakesOnceTheCoinsReachItsCheck ()
	{
		PlayerPrefs.SetInt ("ca", 100);
		Button button = Add<Button> ();
		// 100 coins under "ca" keep the button disabled below its check of 500, and reaching
		// exactly 500 enables it on the next frame.
		button.gameObject.AddComponent<buttonGreyed> ().check = 500;
		Engine.Frame ();
		Assert.False (button.interactable);
		PlayerPrefs.SetInt ("ca", 500);
		Engine.Frame ();
		Assert.True (button.interactable);
	}

	[Fact]
	public void TheDummyScriptWipesSavedProgress ()
	{
		PlayerPrefs.SetInt ("ca", 100);
		PlayerPrefs.SetString ("OFFER_START", "now");
		// One frame of DummyScript deletes both the int coin key and the string offer key.
		Add<DummyScript> ();
		Engine.Frame ();
		Assert.False (PlayerPrefs.HasKey ("ca") || PlayerPrefs.HasKey ("OFFER_START"));
	}
}
