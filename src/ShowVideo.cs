using UnityEngine;

/// <summary>
/// Raises the video ad flag on scene start unless NoAds is set.
/// </summary>
public class ShowVideo : MonoBehaviour {

	private bool Shown = false;
	// Use this for initialization
	void Start () {
		if(!AppController.NoAds){
			AppController.ShowVideo = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
