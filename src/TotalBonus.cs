/*
 * Counts a total bonus toward tmb at 926 per second while isActiveA is set, then settles the text
 * from the "DoubleCoins" and "DoubleCoinsx2" PlayerPrefs values.
 */
using UnityEngine;
using UnityEngine.UI;

public class TotalBonus : MonoBehaviour {
	public float totalBonus;
	public bool isActiveA;
	public float tmb;
	public float counter;


	// Use this for initialization
	void Start () {
	

		}
	
	// Update is called once per frame
	void Update () {
	
	if (isActiveA)
	{

		if(counter<tmb)
		{
		
			counter += (Time.deltaTime*926);

			if((counter<=tmb) && PlayerPrefs.GetInt ("DoubleCoins") == 0) {
		
					gameObject.GetComponent<Text>().text = (((int)counter)).ToString();
		
			}
		
		}

		// This runs after the count each frame, so it overwrites the count in the same frame; for
		// example, tmb 400 shows "200".
		if (PlayerPrefs.GetInt ("DoubleCoins")== 0 && PlayerPrefs.GetInt ("DoubleCoinsx2") != 1) {

				gameObject.GetComponent<Text>().text = (tmb/2).ToString();
						}

		if((PlayerPrefs.GetInt ("DoubleCoins") == 0) && PlayerPrefs.GetInt ("DoubleCoinsx2") == 1) {
		
			gameObject.GetComponent<Text>().text =  (tmb).ToString();
			// After DoubleCoins becomes 2, none of these branches match, so the text stays at tmb.
			PlayerPrefs.SetInt("DoubleCoins",2);
			
		}
		if(PlayerPrefs.GetInt ("DoubleCoins") == 1) {
			
			gameObject.GetComponent<Text>().text =  (tmb).ToString();
		
			PlayerPrefs.SetInt("DoubleCoins",2);
		}

	}
	}
}
