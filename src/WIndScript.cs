/*
 * Pushes the player's body with forceWnd while it stays in this trigger. Entering sets isFlowing,
 * and from then on each physics step fetches the body from the AccordController on iManager along
 * with its ConstantForce. Staying inside sets windEffect so the force is applied, and leaving
 * clears the flag and zeroes the force.
 */
using UnityEngine;

public class WIndScript : MonoBehaviour {

	public bool windEffect;
	public bool isFlowing;

	public GameObject iManager;
	public AccordController _instAccord;

	public ConstantForce _windForce;

	public Rigidbody bikeBody;

	public Vector3 forceWnd;

	// Use this for initialization
	void Start () {
	
		_instAccord = iManager.GetComponent<AccordController> ();

	}

	// Update is called once per frame
	void Update () {
	
	}

	void FixedUpdate()
	{
	

		if(isFlowing) {

			bikeBody = _instAccord.body;
			_windForce = bikeBody.gameObject.GetComponent<ConstantForce>();

		}

		if(windEffect) {

			_windForce.force = forceWnd;
		}
	}

	void OnTriggerEnter()
	{

		isFlowing = true;
	}
	
	void OnTriggerExit(){

		windEffect = false;
		_windForce.force = Vector3.zero;

	}

	void OnTriggerStay()
	{
		windEffect = true;
	}


}
