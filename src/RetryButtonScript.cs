/*
 * Restarts the current scene from its button. It clears DoubleReward.Crossdouble, saves
 * PlayerPrefs, sets a paused time scale back to 1, then asynchronously reloads the active build
 * index.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class RetryButtonScript : MonoBehaviour {
	public int cou;
	// Use this for initialization
	void Start () {
		cou = PlayerPrefs.GetInt ("re");
		gameObject.GetComponent<Button> ().onClick.AddListener (RetryButtonCall);
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	public void RetryButtonCall(){
		DoubleReward.Crossdouble = false;
		PlayerPrefs.Save ();
		if (Time.timeScale == 0) {
				Time.timeScale = 1;
			}

			SceneManager.LoadSceneAsync (SceneManager.GetActiveScene().buildIndex);
	}

}
