using UnityEngine;

/// <summary>
/// Holds scene references only; it has no behaviour of its own.
/// </summary>
public class TriggerProperties : MonoBehaviour {
	
	public Transform[]  triggerPositions;
	public GameObject[] triggerObjects;
	public Collider[] triggerColliders;
	public Collider[] mines;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
