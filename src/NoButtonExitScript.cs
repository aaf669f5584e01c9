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
	/// Has no body, so tapping No changes nothing.
	/// </summary>
	public void NoTap()
	{
	}


}
