using UnityEngine;

public class BarrelsGravity : MonoBehaviour
{
	public Rigidbody[] barallelRigidbodies;
	// Use this for initialization
	void Start ()
	{
	}

	// Update is called once per frame
	void Update ()
	{
	}

	/// <summary>
	/// Any entering collider drops every listed barrel. Later entries change nothing.
	/// </summary>
	void OnTriggerEnter ()
	{
		foreach (Rigidbody bRigidbody in barallelRigidbodies) {
			bRigidbody.useGravity = true;
		}
	}
}
