using UnityEngine;
using UnityEngine.UI;

public class StarsOnly : MonoBehaviour {
	public Text textObj;
	public string worldStarsKey = "wones";
	// Use this for initialization
	void Start () {
		Intialize ();

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Intialize()
	{
	
		// Shows stars out of 24; a missing key shows 0.
		if (PlayerPrefs.HasKey (worldStarsKey)) {
			textObj.text = PlayerPrefs.GetInt(worldStarsKey)+" / 24 ";
		}
		else {
			textObj.text = "0 / 24 ";
		}
	}
}
