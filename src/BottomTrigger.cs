using UnityEngine;

public class BottomTrigger : MonoBehaviour
{
	public Transform _rampTrans;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	/// <summary>
	/// Any trigger entry makes the ramp fall. _rampTrans needs a Rigidbody.
	/// </summary>
	void OnTriggerEnter ()
	{
		_rampTrans.gameObject.GetComponent <Rigidbody> ().useGravity = true;
	}
}
