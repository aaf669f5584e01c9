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

			if (timer < 9 || timer.ToString ("f0") == "9") {
			
				seconds = "0" + timer.ToString ("f0");
			} else {
			
				seconds = timer.ToString ("f0");
			}
		
			// Wraps to zero once timer reaches 59, adding a minute.
			if (timer >= 59) {
			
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
