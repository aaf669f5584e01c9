/*
 * Runs a rewarded-ad continue button. Start initializes ads, wires the click to ShowRewardedAd and
 * caches the crashed panel, the Pannel-tagged panel and a toast Animator. Update keeps searching
 * for the level manager and lives script. A finished ad leads to RewardPlayer, which resumes time,
 * closes the crash panels and adds one life.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using System.Collections;

public class ContinueButtonScript : MonoBehaviour
{
	private string appID = "YOUR_GAME_ID";
	public LevelTwoManager _lvlInstance;
	public LifeScript _livesscript;
	public GameObject crashedPannel;
	public GameObject Pannel;
	public int cost = 300;
	public int counter = 1;

	// Use this for initialization
	void Start ()
	{
		IntializeAds ();

		this.gameObject.GetComponent<Button>().onClick.AddListener (delegate {ShowRewardedAd();});

		 // The crashed panel is taken as the button's grandparent.
		 crashedPannel  = this.gameObject.transform.parent.gameObject.transform.parent.gameObject;

		 Pannel = GameObject.FindGameObjectWithTag ("Pannel");

		// The toast Animator must be on the button's child at index 3.
		toastAnim = this.gameObject.transform.GetChild (3).transform.gameObject.GetComponent <Animator> ();

	}

	// Update is called once per frame
	void Update ()
	{
		// Searched for every frame while null, because RewardPlayer increments _livesscript.lives.
		if (_lvlInstance == null) {
			_lvlInstance = FindObjectOfType <LevelTwoManager> ();
		}
		if (_livesscript == null) {
			_livesscript = FindObjectOfType <LifeScript> ();
		}
	}

	void LateUpdate ()
	{
	}

	public void IntializeAds ()
	{
		Advertisement.Initialize (appID, false);
	}

	public void ContinueButtonClick ()
	{
		// When no ad is ready, the toast plays for 0.55 seconds. WaitForSeconds uses scaled time,
		// so while timeScale is 0 the toast stays on until time resumes.
		if (Advertisement.IsReady ("rewardedVideo")) {
			Debug.Log ("Advertisemnt received");
			Advertisement.Show ("rewardedVideo", new ShowOptions () {
				resultCallback = result => {
					if (result == ShowResult.Finished) {
						Debug.Log ("Time scale one");
						Time.timeScale = 1;
						RewardPlayer ();
					}
				}
			});
		} else {
			Debug.Log ("Advertisement not ready");
			StartCoroutine ("ToastMessage");
		}
	}

	public Animator toastAnim;

	IEnumerator ToastMessage ()
	{
		toastAnim.SetBool ("toast", true);
		yield return new WaitForSeconds (.55f);
		toastAnim.SetBool ("toast", false);
	}

	public void RewardPlayer ()
	{
		Debug.Log ("Rewarded Player function");
		Time.timeScale = 1;

		crashedPannel.GetComponent <Animator> ().SetBool ("cpEnabled", false);

		Pannel.SetActive (false);
		_livesscript.lives++;
	}

	/// <summary>
	/// Same steps as RewardPlayer, without the log line.
	/// </summary>
	public void ReardPlayerNotReady ()
	{

		Time.timeScale = 1;

		crashedPannel.GetComponent <Animator> ().SetBool ("cpEnabled", false);

		Pannel.SetActive (false);

		_livesscript.lives++;
	}

	public void ShowRewardedAd ()
	{
		Debug.Log ("Show Rewarded Function called");
		if (Advertisement.IsReady ("rewardedVideo")) {
			ShowOptions options = new ShowOptions { resultCallback = HandleShowResult };
			Advertisement.Show ("rewardedVideo", options);
		} else {
			Debug.Log ("Is ready false");
		}
	}

	void HandleShowResult (ShowResult result)
	{
		// Skipped and Failed grant nothing and leave timeScale as it was.
		switch (result) {
		case ShowResult.Finished:
			Debug.Log ("The ad was successfully shown.");
			RewardPlayer ();
			break;
		case ShowResult.Skipped:
			break;
		case ShowResult.Failed:
			break;
		}
	}
}
