using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class CompleteExitScript : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		this.gameObject.GetComponent <Button> ().onClick.AddListener (completeTap);
	}

	// Update is called once per frame
	void Update ()
	{

	}

	public void completeTap ()
	{
		print ("Application Quit");
		// Application.Quit does nothing in the editor. It only closes a built player.
		Application.Quit ();
	}
}
