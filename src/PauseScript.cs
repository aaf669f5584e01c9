using UnityEngine;
using UnityEngine.UI;

public class PauseScript : MonoBehaviour {

	public Animator pause;
	// Use this for initialization
	void Start () {

		pause = GameObject.FindGameObjectWithTag ("PauseMenu").GetComponent<Animator>();


		// UIManager is found by the UMG tag on each click, so that object must exist when the
		// button is pressed.
		gameObject.GetComponent<Button> ().onClick.AddListener (() 
		                                                         => {GameObject.FindGameObjectWithTag ("UMG").GetComponent<UIManager> ().EnabledBoolAnimator(pause);});



	}
	
	// Update is called once per frame
	void Update () {
	
	}


}
