/*
 * While isActive is set, the displayed stunt bonus counts up at 126 per second of frame time until
 * counter reaches tmb. The text shows the truncated count and is fixed at "150" once counter
 * passes 150, whatever tmb is.
 */
using UnityEngine;
using UnityEngine.UI;
public class StuntBonus : MonoBehaviour {
	public float stuntBonus;
	public bool   isActive;
	public float counter;
	public float tmb=150f;
	// Use this for initialization
	void Start () {
	

		}
	
	// Update is called once per frame
	void Update () {

		if (isActive)
		{
		if(counter<tmb)
		{
		counter += (Time.deltaTime*126);
		if(counter<=150)
			{
				gameObject.GetComponent<Text>().text = (((int)counter)).ToString();
			
			}
			else {
				gameObject.GetComponent<Text>().text = "150";
		
			}
		}
	}
	}
}
