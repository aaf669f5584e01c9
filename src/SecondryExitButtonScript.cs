/*
 * Opens the exit prompt on a click. exitTap sets "Transt" false on three button animators, sets
 * "ExiTbutton" true on the exit animator and shows the backing panel, so all four references must
 * be assigned.
 */
using UnityEngine;
using UnityEngine.UI;

public class SecondryExitButtonScript : MonoBehaviour {

	public Animator _primExitAnimator;
	public GameObject PannelBack;

	public Animator ButtonOneAnimator;
	public Animator ButtonTwoAnimator;
	public Animator ButtonThreeAnimator;


	// Use this for initialization
	void Start () {


		gameObject.GetComponent<Button>().onClick.AddListener (exitTap);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void exitTap()
	{
		ButtonOneAnimator.SetBool("Transt",false);
		ButtonTwoAnimator.SetBool("Transt",false);
		ButtonThreeAnimator.SetBool("Transt",false);

		_primExitAnimator.SetBool("ExiTbutton",true);


		PannelBack.SetActive (true);
	}

}
