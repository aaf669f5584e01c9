/*
 * Counts a finish time up on a Text while isActive is set. Each frame it splits internalTimer from
 * a TimerScript found in the scene into whole minutes and seconds. It then advances
 * smSecondsCounter at 29 per second until it passes the seconds value, writing "MM : SS".
 */
using UnityEngine;
using UnityEngine.UI;
public class TimeTaken : MonoBehaviour {
	public float tmMinutes;
	public float minutesCounter;
	public string cMinutes;
	public float smSeconds ;
	public float smSecondsCounter;
	public string cSeconds;
	public bool isActive;
	public string timeCompleted;
	public TimerScript _tmins;
	// Use this for initialization

	void Start () {

	}

	// Update is called once per frame 
	void Update () {
	
		if (_tmins == null) {
			_tmins = FindObjectOfType<TimerScript>();
		}
		if (isActive == true) {
			// Recomputed every frame, so the target follows the timer if it keeps running.
			MinutesandSeconds(_tmins.internalTimer);
			if (smSecondsCounter <= smSeconds) {

					smSecondsCounter += (Time.deltaTime * 29);
					if (smSecondsCounter <= smSeconds) {
			
							// "f0" rounds, so 4.6 shows "5", which is then padded to "05".
							cSeconds = smSecondsCounter.ToString ("f0");
				} else {
					cSeconds = smSeconds.ToString ();
			
				}

				if(cSeconds == "9" ||  cSeconds == "8" ||  cSeconds == "7" ||  cSeconds == "6" ||  cSeconds == "5" ||  cSeconds =="4" ||  cSeconds == "3" ||  cSeconds == "2" ||  cSeconds == "1" ||  cSeconds == "0" )
				{
					cSeconds = "0"+cSeconds;
				}
			

				// Minutes are shown at once, not counted up; for example, 3 becomes "03".
				if(tmMinutes <= 9) {
					cMinutes = "0"+tmMinutes.ToString();
				}else
					cMinutes = tmMinutes.ToString();
			

			
				gameObject.GetComponent<Text>().text = cMinutes+" : "+cSeconds;
			}
		}
	
	}

	public void MinutesandSeconds(float internalTimerVar)
	{
		smSeconds = ((int)internalTimerVar  % 60);
		tmMinutes = ((int)internalTimerVar / 60);

	}
}
