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
		
		// The cone fills only while ToppingStart is true, so releasing the lever stops it.
		if (LeverBtn.ToppingStart) {
			anim.speed=1;
				}
		else {
			anim.speed=0;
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
