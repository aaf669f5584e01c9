using UnityEngine;
using UnityEngine.UI;

public class HomePageScript : MonoBehaviour {

	public GameObject _inpManager;

	// Use this for initialization
	void Start () {
	
		_inpManager = GameObject.FindGameObjectWithTag ("InputManager");

		
		// The AccordController is looked up on every click, not cached.
		gameObject.GetComponent<Button> ().onClick.AddListener( () =>{_inpManager.GetComponent<AccordController>().MainScreen();} );
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
