/*
 * Shared UI helper. It shows or hides a popup by setting "IsdisPlayed" on the given animator
 * together with pannelBG, and it pauses or resumes by setting time scale to 0 or 1. It also loads
 * the home scene at index 0, the current scene or the next one.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class UIManager : MonoBehaviour {
	public Animator fncPassAnimator;
	public GameObject pannelBG;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void DisabledBoolAnimator(Animator anim)
	{
		pannelBG.SetActive (false);
		anim.SetBool ("IsdisPlayed",false);


	}

	public void EnabledBoolAnimator(Animator amim)
	{
		pannelBG.SetActive (true);
		amim.SetBool ("IsdisPlayed",true);
	}

	public void OnPaused()
	{

		Time.timeScale = 0f;
	}

	public void OnResume()
	{

		Time.timeScale = 1f;
	}
	
	public void HomeButton()
	{
		if (Time.timeScale == 0) {
			Time.timeScale = 1;
		}
		
		// Time scale carries across scene loads, so it is reset first.
		SceneManager.LoadScene (0);
	} 
	
	public void RetryButton()
	{
		if (Time.timeScale == 0) {
			Time.timeScale = 1;
		}
		
		SceneManager.LoadScene (SceneManager.GetActiveScene().buildIndex);
	} 
	
	public void NextButton()
	{
		// Unlike the other two loaders, this one leaves time scale as it is.
		SceneManager.LoadScene (SceneManager.GetActiveScene().buildIndex + 1);
		
		
	}

}
