/*
 * Runs a timed special offer whose state survives restarts through PlayerPrefs. Start resumes a
 * stored offer, dropping it if it has already expired, or else creates one lasting a random 12 to
 * 72 hours. Update shows the time left as hh:mm:ss each frame and ends the offer when the duration
 * is reached. Pressing F2 ends it at once.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpecialOffer : MonoBehaviour {
	
	private bool anyOffersCurrently;

	[Tooltip("The UI to be shown when there is an offer available")]
	public Text offerTimeLeftText;

	private System.DateTime offerStartTime;
	public  int  offerDurationHours;
    public string specialOfferBike;


    void Start () {
	
		if (PlayerPrefs.GetInt("OFFER_AVAIL") == 1) {
			anyOffersCurrently = true;
			CheckForLastOffer();
		} else
			CreateOffer();
		
	}

	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.F2)) {
			if (anyOffersCurrently)
				DestroyLastOffer ();
			else
				Debug.Log ("NO OFFERS TO DESTROY!");
				
		}
		
		if (!anyOffersCurrently)
			return;
		System.DateTime d2 = System.DateTime.Now;
		System.TimeSpan elapsedTime = d2.Subtract (offerStartTime);
		
		int val = elapsedTime.Hours;
		if (elapsedTime.TotalHours >= offerDurationHours) {
			DestroyLastOffer ();
			return;
		} else {
			
			// The -1 and the 59s count down to the next whole hour. Example: 24 hours with
			// 1h20m10s elapsed gives 24-1-1=22, 59-20=39 and 59-10=49, shown as 22:39:49.
			int hoursRemaining = offerDurationHours - (int)elapsedTime.TotalHours - 1;
			string hours = string.Empty, minutes = string.Empty, seconds = string.Empty;

			int minutesRemaining = 59 -  elapsedTime.Minutes;
			int secondsRemaining = 59 -  elapsedTime.Seconds;

			//I am aware this isn't the most ideal solution :|. But its the fastest...
			if (hoursRemaining >= 10)
				hours = hoursRemaining.ToString ();
			else
				hours = "0" + hoursRemaining.ToString ();
			if (minutesRemaining >= 10)
				minutes = minutesRemaining.ToString ();
			else
				minutes = "0" + minutesRemaining.ToString ();
			if (secondsRemaining >= 10)
				seconds = secondsRemaining.ToString ();
			else
				seconds = "0" + secondsRemaining.ToString ();

			offerTimeLeftText.text = (hours + ":" + minutes + ":" + seconds);


		}


	}

	private void CreateOffer()
	{
		if (!anyOffersCurrently) {
			anyOffersCurrently = true;
			offerStartTime = System.DateTime.Now;

			// Stored in the current culture's text format and read back by Convert.ToDateTime,
			// which also parses with the current culture.
			PlayerPrefs.SetString("OFFER_START", offerStartTime.ToString());
			Debug.Log("Created a new offer at : " + offerStartTime);
			PlayerPrefs.SetInt ("OFFER_AVAIL", 1);
            // The integer Range excludes 7, so rand is 1 to 6 and the duration is 12 to 72 hours.
            int rand = Random.Range(1, 7);
            Debug.Log("The offer was created for duration of "+ rand*12 + " hours");
			offerDurationHours = 12*rand;

			PlayerPrefs.SetInt("OFFER_DUR", 12*rand);
		}
	}

	private void CheckForLastOffer()
	{
		Debug.Log("Found an old offer!");
		offerDurationHours = PlayerPrefs.GetInt("OFFER_DUR");
		string time = PlayerPrefs.GetString("OFFER_START");
		offerStartTime = System.Convert.ToDateTime(time);
		System.DateTime d2 = System.DateTime.Now;
		System.TimeSpan elapsedTime = d2.Subtract(offerStartTime);
	
		// An expired offer is only dropped here; no new one is created until a later Start finds
		// OFFER_AVAIL at 0.
		if (elapsedTime.TotalHours >= offerDurationHours)
			DestroyLastOffer();
	}

	public void DestroyLastOffer()
	{
		// Only the flags are cleared; OFFER_START and OFFER_DUR stay until the next CreateOffer
		// overwrites them.
		anyOffersCurrently = false;
		PlayerPrefs.SetInt ("OFFER_AVAIL", 0);
	}
}
