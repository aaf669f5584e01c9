/*
 * Gives its Button two listeners that run in the order added: first DisabledBoolAnimator on the
 * PauseMenu Animator, then OnResume. Both are called on the UIManager of the UMG-tagged object,
 * which is looked up again on each click.
 */
using UnityEngine;
using UnityEngine.UI;

public class ContinuScript : MonoBehaviour
{
	public Animator pause;

	// Use this for initialization
	void Start ()
	{

		pause = GameObject.FindGameObjectWithTag("PauseMenu").GetComponent <Animator>();
		this.gameObject.GetComponent<Button>().onClick.AddListener(delegate() 
			{
				GameObject.FindGameObjectWithTag("UMG").GetComponent <UIManager> ().DisabledBoolAnimator(pause);
			
			});
		this.gameObject.GetComponent<Button>().onClick.AddListener(delegate() 
			{
				GameObject.FindGameObjectWithTag("UMG").GetComponent <UIManager> ().OnResume();
			});
	}

	// Update is called once per frame
	void Update ()
	{

	}

}
