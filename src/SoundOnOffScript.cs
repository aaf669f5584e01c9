/*
 * Toggles sound with one button and stores the state under soundKey: 1 means off, while 0 or a
 * missing key means on. Start matches the sprite to the stored value. Each click flips the value,
 * swaps the sprite and enables or disables the main camera's AudioListener.
 */
using UnityEngine;
using UnityEngine.UI;


public class SoundOnOffScript : MonoBehaviour {

	public Sprite offImage;
	public Sprite onImage;
	public string soundKey = "sk";

	// Use this for initialization

	void Start () {

	IntializeOnOff ();
		gameObject.GetComponent<Button> ().onClick.AddListener (SoundClick);
 

	
	}
	
	// Update is called once per frame
	void Update () {

	

	}
	public void SoundClick()
	{

		 // A stored value other than 0 or 1 matches neither branch, so the click changes nothing.
		 if (PlayerPrefs.GetInt (soundKey) == 0) {
		
			PlayerPrefs.SetInt (soundKey, 1);

			gameObject.GetComponent<Image>().sprite = offImage;

			Camera.main.gameObject.GetComponent<AudioListener>().enabled =false;
		
		} else if (PlayerPrefs.GetInt (soundKey) == 1) {
		
			PlayerPrefs.SetInt (soundKey, 0);

			gameObject.GetComponent<Image>().sprite = onImage;

			Camera.main.gameObject.GetComponent<AudioListener>().enabled =true;
		}
		
	}

	public void IntializeOnOff()
	{
	
		// Only the sprite is set here; the listener is changed only in SoundClick.
		if (PlayerPrefs.GetInt (soundKey) == 1) {

		gameObject.GetComponent<Image>().sprite = offImage;
		}
		else if(PlayerPrefs.GetInt (soundKey) == 0) {
			
			gameObject.GetComponent<Image>().sprite = onImage;
			
		}
	
	}

}
