using UnityEngine;
using UnityEngine.UI;

public class NoButtonExitScript : MonoBehaviour {

	public Animator exitPannel;
	public GameObject pannelBG;

	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// Closes the exit panel that SecondryExitButtonScript.exitTap opened, with its backing panel.
	/// </summary>
	public void NoTap()
	{
		exitPannel.SetBool ("ExiTbutton", false);
		pannelBG.SetActive (false);
	}


}
