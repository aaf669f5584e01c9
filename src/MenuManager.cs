using UnityEngine;

public class MenuManager : MonoBehaviour
{
	public int rand;

	// Use this for initialization
	void Start ()
	{
		// The upper bound is exclusive, so rand picks one of the five exit images, 1 to 5.
		rand = Random.Range (1, 6);
	}
}
