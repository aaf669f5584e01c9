/*
 * Marks a checkpoint on trigger entry. It advances lvlinstance.currentCheckpointindex, stores this
 * transform at the new index, turns the image green and deactivates this object so it fires once.
 */
using UnityEngine;
using UnityEngine.UI;

public class levleTwoCheckpointIntegration : MonoBehaviour {

	public LevelTwoManager lvlinstance;

	public Image changIMG;
	public Sprite greenIMG;

	// Use this for initialization
	void Start () {
	
		

	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter()
	{
		Transform _currentTransform = GetComponent<Transform> ();

		// The index rises before the store, so an index of 0 stores this checkpoint at slot 1.
		lvlinstance.currentCheckpointindex++;
		lvlinstance.checkpoints [lvlinstance.currentCheckpointindex] = GetComponent<Transform>();

		changIMG.sprite = greenIMG;

		_currentTransform.gameObject.SetActive (false);
	}
}
