/*
 * Enables or disables this object's AudioSource from the stored sk value, checking at start and
 * again every frame. A value of 0 enables it, 1 disables it, and any other value leaves it
 * unchanged.
 */
using UnityEngine;

public class AudioScript : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		if (PlayerPrefs.GetInt ("sk") == 0) {
			this.gameObject.GetComponent<AudioSource> ().enabled = true;
		} else if (PlayerPrefs.GetInt ("sk") == 1) {
			this.gameObject.GetComponent<AudioSource> ().enabled = false;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	if (PlayerPrefs.GetInt ("sk") == 0) {
			this.gameObject.GetComponent<AudioSource> ().enabled = true;
		} else if (PlayerPrefs.GetInt ("sk") == 1) {
			this.gameObject.GetComponent<AudioSource> ().enabled = false;
		}
		// Runs after the preference check, so a timeScale of 0 mutes even when sk is 0; the next
		// frame with time running turns the source back on.
		if (Time.timeScale == 0) {
			this.gameObject.GetComponent<AudioSource> ().enabled = false;
		}
	}
}
