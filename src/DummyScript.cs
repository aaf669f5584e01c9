using UnityEngine;

public class DummyScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
		// Wipes all saved progress and settings whenever this object starts.
		PlayerPrefs.DeleteAll ();

		PlayerPrefs.Save ();

	}
	
	// Update is called once per frame
	void Update () {
	}
}
