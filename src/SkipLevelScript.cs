/*
 * Lets the player skip a level by watching a rewarded video. Start initializes Unity Ads, hooks
 * the click handler and reads the level number and next-level key from the x and z position of the
 * "currentLevel"-tagged object. A click shows "rewardedVideo" when it is ready and plays a toast
 * otherwise.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;

public class SkipLevelScript : MonoBehaviour {
	public GameObject currentLevel;
	public int thisLevel;
	public int nextLevelkey;
	public bool testBool;
	public int cost;
	public Animator toastAnim;

	private string appID = "YOUR_GAME_ID";

	// Use this for initialization
	void Start () {
	
		IntializeAds ();

		gameObject.GetComponent<Button> ().onClick.AddListener (SkipButtonClick);

		currentLevel = GameObject.FindGameObjectWithTag ("currentLevel");

		// Casting to int truncates, so z of 4.0 gives key 4.
		thisLevel = (int)currentLevel.transform.position.x;
		nextLevelkey = (int)currentLevel.transform.position.z;

		toastAnim = transform.gameObject.transform.GetChild (3).transform.gameObject.GetComponent<Animator> ();
	}
	
	// Update is called once per frame
	void Update () {
	

	
	}

	void LateUpdate()
	{
	}



	public void IntializeAds()
	{
		Advertisement.Initialize (appID, false);

	}

	 public void SkipButtonClick()
	{


			if (Advertisement.IsReady ("rewardedVideo")) {
				var options = new ShowOptions {resultCallback = result => {

				// A skipped or failed view gives no reward.
				if (result == ShowResult.Finished) {
					RewardPlayer ();
				}
			


			
			}};
		
				Advertisement.Show ("rewardedVideo", options);
			}
			else {
		
			StartCoroutine("ToastMessage");
			
			}

	}

	IEnumerator ToastMessage()
	{
		toastAnim.SetBool ("toast", true);
		yield	return new WaitForSeconds (0.55f);
		toastAnim.SetBool ("toast", false);
	}


	public void RewardPlayer()
	{
		// This writes the same fourth-power key that KeysAndAchievements.LockUnlock checks;
		// nextLevelkey 4 writes "256". The next build index is then loaded.
		string key = (nextLevelkey*nextLevelkey*nextLevelkey*nextLevelkey).ToString();
		PlayerPrefs.SetInt(key, 1);

			SceneManager.LoadScene (SceneManager.GetActiveScene().buildIndex+1);
	
	}

}
