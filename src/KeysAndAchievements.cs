/*
 * Drives one level-select button from PlayerPrefs. One second after Start, LockUnlock checks an
 * unlock key derived from levelkey, and Update also unlocks the button when a mode flag is 1 and
 * levelindex falls in that mode's range. An unlocked button shows children 1 and 2, hides 0 and 3,
 * sets clickAction and calls DisplayStarsAndTime to fill in stars and a best time. ClickLeveLoad
 * loads a scene only after clickAction is set.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class KeysAndAchievements : MonoBehaviour {

	/// <summary>
	/// levelindex selects the scene (levelindex + 1) and the mode range; levelkey derives every
	/// PlayerPrefs key read here.
	/// </summary>
	public int levelindex;
	public int levelkey;
	public string[] Achievements;
	public int islocked;
	/// <summary>
	/// This gates ClickLeveLoad and stays false until one of the unlock paths sets it.
	/// </summary>
	private bool clickAction;

	void Awake()
	{


	}


	void Start () {

		// LockUnlock runs one second after Start.
		Invoke("LockUnlock",1f);

	



	}
	
	// Update is called once per frame
	void Update () {

		// Checked every frame, so once a flag is 1 the children and stars are set again each
		// frame. The ranges are levelindex 2 to 8 for ModeOne, 10 to 16 for ModeTwo and 18 to 20
		// for ModeThree.
		if (PlayerPrefs.GetInt ("ModeOne") == 1&& levelindex>1 && levelindex <=8 )
		{

			transform.gameObject.transform.GetChild(0).transform.gameObject.SetActive(false);
			transform.gameObject.transform.GetChild(1).transform.gameObject.SetActive(true);
			transform.gameObject.transform.GetChild(2).transform.gameObject.SetActive(true);
			transform.gameObject.transform.GetChild(3).transform.gameObject.SetActive(false);

			clickAction = true;
			DisplayStarsAndTime();

		}
		if (PlayerPrefs.GetInt ("ModeTwo") == 1 && levelindex > 9 && levelindex<=16) 
		{
			transform.gameObject.transform.GetChild (0).transform.gameObject.SetActive (false);
			transform.gameObject.transform.GetChild (1).transform.gameObject.SetActive (true);
			transform.gameObject.transform.GetChild (2).transform.gameObject.SetActive (true);
			transform.gameObject.transform.GetChild (3).transform.gameObject.SetActive (false);

			clickAction = true;
			DisplayStarsAndTime ();

		} 
		if (PlayerPrefs.GetInt ("ModeThree") == 1 && levelindex > 17 && levelindex <= 20) 
		{
			transform.gameObject.transform.GetChild (0).transform.gameObject.SetActive (false);
			transform.gameObject.transform.GetChild (1).transform.gameObject.SetActive (true);
			transform.gameObject.transform.GetChild (2).transform.gameObject.SetActive (true);
			transform.gameObject.transform.GetChild (3).transform.gameObject.SetActive (false);

			clickAction = true;
			DisplayStarsAndTime ();
		}


		
		
	}


	
	public void LockUnlock()
	{

			Debug.Log("Lock Unlock Function Called");
			

			// The unlock key is levelkey to the fourth power as text; for example, levelkey 3
			// gives "81".
			string key = (levelkey*levelkey*levelkey*levelkey).ToString();
		
	
		// For levelkey 2, 23 or 59 the children are left as they are; only stars and time are
		// shown and clicks are allowed.
		if (PlayerPrefs.HasKey (key) && levelkey == 2) {
		
			clickAction = true;
			DisplayStarsAndTime();
		}
		else if(PlayerPrefs.HasKey(key) && levelkey == 23)
		{
		
			clickAction = true;
			DisplayStarsAndTime();
		
		}
		else if(PlayerPrefs.HasKey(key) && levelkey == 59)
		{
		
			clickAction = true;
			DisplayStarsAndTime();
		
		
		}
		else if(PlayerPrefs.HasKey(key))
		{
			
			transform.gameObject.transform.GetChild(0).transform.gameObject.SetActive(false);
			transform.gameObject.transform.GetChild(1).transform.gameObject.SetActive(true);
			transform.gameObject.transform.GetChild(2).transform.gameObject.SetActive(true);
			transform.gameObject.transform.GetChild(3).transform.gameObject.SetActive(false);
		
			
			clickAction = true;
			DisplayStarsAndTime();
			
	
		}
	}

	public void DisplayStarsAndTime() {
		 // Stars are read from levelkey squared and seconds from levelkey itself; levelkey 3 reads
		 // "9" and "3". Nothing is shown unless the stars key exists.
		 string key = (levelkey*levelkey).ToString();
		string Key_TimerKey = (levelkey).ToString();
	

		if (PlayerPrefs.HasKey (key)) {
		
		int starsCount = PlayerPrefs.GetInt(key);
		
			
			
			// Turns on the first child of each of the first starsCount children of child 1, so
			// starsCount must not exceed that child count.
			for(int i = 0; i<starsCount;i++)
			{
				
				transform.gameObject.transform.GetChild(1).transform.GetChild(i).gameObject.transform.GetChild(0).transform.gameObject.SetActive(true);
			}

			string ValueTime = timerString(PlayerPrefs.GetInt(Key_TimerKey));
			transform.gameObject.transform.GetChild(2).transform.GetChild(0).transform.gameObject.GetComponent<Text>().text = ValueTime;
			
	
			}

	
    }

	/// <summary>
	/// Turns seconds into "MM : SS"; for example, 125 gives 2 minutes and 5 seconds, padded to "02
	/// : 05". Only values 0 to 9 get a leading zero.
	/// </summary>
	public string timerString(int timer)
	{
	
		string timerText = null;
	
	int timerMinute = timer/ 60;
	int timerSecond = timer % 60;

	string minuteconvert = timerMinute.ToString();
	string secondconvert = timerSecond.ToString();


		if (secondconvert == "9" || secondconvert == "8" || secondconvert == "7" || secondconvert == "6" || secondconvert == "5" || secondconvert == "4" || secondconvert == "3" || secondconvert == "2" || secondconvert == "1" || secondconvert == "0") {
			secondconvert = "0"+ secondconvert;
				}

		if (minuteconvert == "9" || minuteconvert == "8" || minuteconvert == "7" || minuteconvert == "6" || minuteconvert == "5" || minuteconvert == "4" || minuteconvert == "3" || minuteconvert == "2" || minuteconvert == "1" || minuteconvert == "0") {
			minuteconvert = "0"+ minuteconvert;
		}
	timerText = minuteconvert+" : " + secondconvert;

	


	return timerText;



	}

	public void ClickLeveLoad()
	{
		if (clickAction == true) {
		

			// A button with levelindex 3 loads build index 4.
			SceneManager.LoadScene(levelindex+1);
		}
	}
}
