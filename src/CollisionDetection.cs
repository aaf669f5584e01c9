using UnityEngine;

/// <summary>
/// Sits on each wheel. Groundedvar is true while the wheel touches something.
/// </summary>
public class CollisionDetection : MonoBehaviour
{
	public bool Groundedvar;

	void OnCollisionEnter ()
	{
		Groundedvar = true;
	}

	void OnCollisionStay ()
	{
		Groundedvar = true;
	}

	void OnCollisionExit ()
	{
		Groundedvar = false;
	}
}
