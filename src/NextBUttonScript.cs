/*
 * Handles the next-level button. Start finds the "Canvas"-tagged object, takes its child 8 as the
 * loading panel and hooks NextButtonCall. On a click it clears DoubleReward.Crossdouble, hides
 * canvas children 0 to 8, shows the loading panel and asynchronously loads the active build index
 * plus one.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class NextButtonScript : MonoBehaviour {
	public GameObject _mainCanvas;
	public GameObject loadPannel;

	// Use this for initialization
	void Start () {
	
		_mainCanvas = GameObject.FindGameObjectWithTag ("Canvas");

		gameObject.GetComponent<Button> ().onClick.AddListener (NextButtonCall);
		loadPannel = _mainCanvas.transform.GetChild (8).transform.gameObject;
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	public void NextButtonCall()
	{
		DoubleReward.Crossdouble = false;
		for(int i =0; i<9; i++) {
			
			_mainCanvas.transform.GetChild(i).gameObject.SetActive(false);
			
		}
		
		loadPannel.SetActive (true);
		
		SceneManager.LoadSceneAsync(SceneManager.GetActiveScene().buildIndex+1);
	}



}
