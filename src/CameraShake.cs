using UnityEngine;

public class CameraShake : MonoBehaviour
{
	
	// Transform of the camera to shake. Grabs the gameObject's transform
	// if null.
	public Transform camTransform;
	
	// How long the object should shake for.
	public float shakeDuration = 0f;
	
	// Amplitude of the shake. A larger value shakes the camera harder.
	public float shakeAmount = 0.7f;
	public float decreaseFactor = 1.0f;
	
	Vector3 originalPos;
	
	void Awake ()
	{
		if (camTransform == null) {
			camTransform = GetComponent (typeof(Transform)) as Transform;
		}
	}
	
	void OnEnable ()
	{
		// Captured on every enable, so each shake settles back to the position held at that
		// moment.
		originalPos = camTransform.localPosition;
	}

	void Start ()
	{

	}

	void Update ()
	{
		if (shakeDuration > 0) {
			camTransform.localPosition = originalPos + Random.insideUnitSphere * shakeAmount;

			// With decreaseFactor 1, a shakeDuration of 0.5 lasts half a second of scaled time. At
			// timeScale 0 deltaTime is 0, so the shake never runs out.
			shakeDuration -= Time.deltaTime * decreaseFactor;
		} else {
			shakeDuration = 0f;
			camTransform.localPosition = originalPos;
		}
	}
}
