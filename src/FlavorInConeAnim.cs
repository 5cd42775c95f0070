using UnityEngine;

public class FlavorInConeAnim : MonoBehaviour {
	private Animator anim;
	public GameObject btnNext;
	// Use this for initialization
	void Start () {

		// The cone animation is frozen until the lever is held.
		anim = GetComponent <Animator> ();
		anim.speed = 0;
	}
	
	// Update is called once per frame
	void Update () {
		
		if (LeverBtn.ToppingStart) {
			// Speed goes to 1 while ToppingStart is true but is never set back to 0 here, so once
			// started the animation keeps running.
			anim.speed=1;
				}
	}

	/// <summary>
	/// Animation event: clears the shared flag and shows the next button.
	/// </summary>
	void AnimEnd()
	{
		LeverBtn.ToppingStart = false;
		btnNext.SetActive (true);
	}

	void PlaySound()
	{
		if (AppController.isMusic) {
			gameObject.GetComponent<AudioSource>().Play();		
				}

	}

	void StopSound()
	{
		if (AppController.isMusic) {
			gameObject.GetComponent<AudioSource>().Stop();		
			}
	}
}
