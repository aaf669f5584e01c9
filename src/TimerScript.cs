using UnityEngine;
using UnityEngine.UI;

public class TimerScript : MonoBehaviour {

	public float timer;
	public float minutes;
	public float internalTimer;
	public string seconds;
	
	public string minuteStr;

	public bool timeDisplaying = true;
	// Use this for initialization
	void Start () {
	

	}
	
	// Update is called once per frame
	void Update () {

		if (timeDisplaying) {

			// internalTimer keeps total seconds for TimeTaken; timer only counts within the
			// displayed minute.
			internalTimer += Time.deltaTime;
			timer += Time.deltaTime;

			if (timer < 10) {
			
				seconds = "0" + ((int)timer).ToString ();
			} else {
			
				seconds = ((int)timer).ToString ();
			}
		
			// Wraps to zero once timer reaches 60, adding a minute.
			if (timer >= 60) {
			
				timer = 0;
				minutes++;
			}
		
			if (minutes <= 9) {
				minuteStr = "0" + minutes.ToString ();
			} else {
				minuteStr = minutes.ToString ();
			}
		
			gameObject.GetComponent<Text> ().text = minuteStr + " : " + seconds;
		}
	}

	
}
