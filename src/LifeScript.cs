using UnityEngine;
using UnityEngine.UI;

public class LifeScript : MonoBehaviour {

	public float lives = 3;

	// Use this for initialization
	void Start () {
	
		// The text is set only here, from the inspector value of lives.
		gameObject.GetComponent<Text> ().text = lives.ToString ();

	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
