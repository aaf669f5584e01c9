// Stand-in for NGUI's TweenPosition: PlayForward and PlayReverse move transform.localPosition to
// `to` or back to `from` over `duration` seconds of scaled time. Not NGUI's code.
using UnityEngine;

public class TweenPosition : MonoBehaviour
{
	public Vector3 from;
	public Vector3 to;
	public float duration = 1;
	float factor;
	int direction;

	public void PlayForward () => direction = 1;

	public void PlayReverse () => direction = -1;

	void Update ()
	{
		if (direction == 0)
			return;
		factor = Mathf.Clamp (factor + direction * Time.deltaTime / duration, 0, 1);
		transform.localPosition = Vector3.Lerp (from, to, factor);
	}
}
