/*
 * Sets PlayAnim on the assigned Animator whenever any collider enters this trigger.
 */
using UnityEngine;

public class AnimationPlayScript : MonoBehaviour
{
	public Animator rmAnim;

	void OnTriggerEnter ()
	{
		rmAnim.SetBool ("PlayAnim", true);
	}

}
