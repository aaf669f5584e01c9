/*
 * Three button handlers that leave for build index 1. Each sets a paused time scale back to 1,
 * hides canvas children 0 to 8 and shows the loading panel while the scene loads asynchronously.
 * Start must find the "Canvas"-tagged object first, because every handler uses _mainCanvas and
 * loadPannel.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class HomeButtonScript : MonoBehaviour {


	public GameObject _mainCanvas;
	public GameObject loadPannel;

	// Use this for initialization
	void Start () {
		
		_mainCanvas = GameObject.FindGameObjectWithTag ("Canvas");
		loadPannel = _mainCanvas.transform.GetChild (8).transform.gameObject;

	}
	
	// Update is called once per frame
	void Update () {
	
	}


	public void Modes()
	{
		// This is the only difference from HomeButtonCall: 1 is stored under "Modes" before
		// leaving.
		PlayerPrefs.SetInt ("Modes", 1);

		if (Time.timeScale == 0) {
			Time.timeScale = 1;
		}

		// The loading panel is child 8, so the loop hides it too and it is shown again just after.
		for(int i =0; i<9; i++) {
		
			_mainCanvas.transform.GetChild(i).gameObject.SetActive(false);
		
		}

		loadPannel.SetActive (true);
		SceneManager.LoadSceneAsync (1);
	}
	
	public void HomeButtonCall()
	{ 
		if (Time.timeScale == 0) {
			Time.timeScale = 1;
		}
		
		for(int i =0; i<9; i++) {
			
			_mainCanvas.transform.GetChild(i).gameObject.SetActive(false);
			
		}
		
		loadPannel.SetActive (true);

		SceneManager.LoadSceneAsync(1);
	
	}

	public void HomeButtonCall_levelcomp()
	{ 
		DoubleReward.Crossdouble = false;
		if (Time.timeScale == 0) {
			Time.timeScale = 1;
		}
		
		for(int i =0; i<9; i++) {
			
			_mainCanvas.transform.GetChild(i).gameObject.SetActive(false);
			
		}
		
		loadPannel.SetActive (true);
		
		SceneManager.LoadSceneAsync(1);
		
	}
}
