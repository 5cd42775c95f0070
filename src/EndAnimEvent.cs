/*
 * Handles the end of item animations and the blender finish. EndAnim counts items toward five.
 * BlenderCapAnim starts a five-second wait, after which Update swaps in the settled flavor and
 * shows the next button.
 */
using UnityEngine;

public class EndAnimEvent : MonoBehaviour {
	public GameObject btnNext;
	public GameObject BlenderButtonAnim;
	public GameObject FlavorInBlenderAnim;
	public GameObject ItemsinBlender;
	public GameObject FlavorInBlender;
	private float CurTime;
	private bool ActivateNext;
	float TimeToStop = 5;
	private Animator anim;
	public int Type;
	void Start () {
		// Type 1 freezes its animator at start.
		if (Type == 1) {
						anim = GetComponent <Animator> ();
						anim.speed = 0;
				}
	
	}
	
	// Update is called once per frame
	void Update () {

		if (ActivateNext) {
						if (CurTime > TimeToStop) {
								FlavorInBlenderAnim.SetActive (false);
								FlavorInBlender.SetActive (true);
								btnNext.SetActive (true);
								ActivateNext = false;
								CurTime = 0;
						} else {
								CurTime += 1 * Time.deltaTime;
						}

				}
	}

	void EndAnim()
	{
		AppController.AnimPlaying = false;
		AppController.ItemsDone++;
		// Items 1 to 4 raise HandToActivate so the next hint hand shows. The fifth item shows the
		// blender button instead and resets the count to 0.
		if (AppController.ItemsDone != 5) {
			AppController.HandToActivate = true;		
		}
		if (AppController.ItemsDone == 5) {
			BlenderButtonAnim.SetActive(true);
			AppController.ItemsDone = 0;
		}
	}

	void BlenderCapAnim()
	{
		ItemsinBlender.SetActive (false);
		FlavorInBlenderAnim.SetActive (true);
		ActivateNext = true;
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
