using UnityEngine;
using UnityEngine.UI;
public class LevelCompleteBonus : MonoBehaviour {
	public float achievementBonus;
	public bool isActive;
	public float tmb;
	public float counter;
	// Use this for initialization
	void Start () {
	

		}
	
	// Update is called once per frame
	void Update () {
	
		if (isActive)
		{
		
		if(counter<tmb)
		{
		
			// Counts up at 726 a second; once past tmb, the text shows tmb.
			counter += (Time.deltaTime*726);
		
			if(counter<=(tmb))
			{
				gameObject.GetComponent<Text>().text = (((int)counter)).ToString();
		
			}
			else {
				gameObject.GetComponent<Text>().text = (tmb).ToString();
		
			}
		}
	}
	}
}
