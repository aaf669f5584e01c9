using UnityEngine;

/// <summary>
/// Sits on the rider. isCon is true while the rider is on the bike; a hit on the ground crashes.
/// </summary>
public class Fall : MonoBehaviour
{
	public bool isCon = true;
	public bool crashed;

	void OnCollisionEnter ()
	{
		crashed = true;
		isCon = false;
	}
}
