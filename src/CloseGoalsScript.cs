/*
 * Pauses the game as soon as it starts. When its button is clicked, it restores time, hides the
 * main canvas panels, shows the loading panel and loads scene 1 asynchronously.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CloseGoalsScript : MonoBehaviour
{
	public GameObject _mainCanvas;
	public GameObject loadPannel;
	public GameObject CanvasTask;
	// Use this for initialization
	void Start ()
	{
		_mainCanvas = GameObject.FindGameObjectWithTag ("Canvas");
		// The Canvas-tagged object must have its loading panel at child index 8.
		loadPannel = _mainCanvas.transform.GetChild(8).transform.gameObject;
		Time.timeScale = 0;
		this.gameObject.GetComponent <Button> ().onClick.AddListener (CLickGo);
	}

	// Update is called once per frame
	void Update ()
	{
	
	}

	// function to change scens
	public void CLickGo ()
	{
		if (Time.timeScale == 0)
		{
			Time.timeScale = 1;
		}

		// Hides children 0 through 8, including the loading panel at index 8, which the next line
		// turns back on; the canvas needs at least nine children.
		for (int i = 0; i < 9; i++) {
			_mainCanvas.transform.GetChild(i).gameObject.SetActive (false);
		}
		loadPannel.SetActive (true);
		CanvasTask.SetActive (false);
		SceneManager.LoadSceneAsync (1);
	}
}
