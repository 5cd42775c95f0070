using UnityEngine;

/// <summary>
/// Turns on Anim once per finished no-ads purchase.
/// </summary>
public class StartAnim : MonoBehaviour {
	public GameObject Anim;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(AppController.PurchaseDone){
			Anim.SetActive(true);
			// Cleared so the animation is not triggered again each frame.
			AppController.PurchaseDone = false;
		}
	}
}
