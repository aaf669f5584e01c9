/*
 * Swaps this object's material to _changeM while a collision lasts and restores the material saved
 * in Start when it ends. Start must run first for the restore to work.
 */
using UnityEngine;

public class TransParencyScript : MonoBehaviour {

	public Transform _currentTransform;
	public MeshRenderer _currentRenderer;
	public Material _currentMaterial;

	public Material _changeM;
	// Use this for initialization
	void Start () {
	
		_currentTransform = GetComponent<Transform> ();
		_currentRenderer = _currentTransform.gameObject.GetComponent<MeshRenderer> ();
		// Reading Renderer.material gives this renderer its own copy, and that copy is what gets
		// restored.
		_currentMaterial = _currentRenderer.material;

	}

	// Update is called once per frame
	void Update () {
	}

	void OnCollisionEnter()
	{
		_currentRenderer.material = _changeM;
	}
	void OnCollisionStay()
	{
		_currentRenderer.material = _changeM;
	}
	void OnCollisionExit()
	{
		_currentRenderer.material = _currentMaterial;
	}
}
