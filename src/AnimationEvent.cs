/*
 * Handlers for animation events: one asks the UIManager on the UMG-tagged object to pause, and
 * another freezes the game by setting Time.timeScale to 0.
 */
using UnityEngine;
using UnityEngine.UI;

public class AnimationEvent : MonoBehaviour
{
	public bool flag;
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	public void AnimationEventPause()
	{
		GameObject.FindGameObjectWithTag ("UMG").GetComponent <UIManager> ().OnPaused ();
	}

	public void CrashedPause()
	{
		Debug.Log ("Function Called");
		Time.timeScale = 0;
	}
	public void FinishStarEvent()
	{
	}
}
