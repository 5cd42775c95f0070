/*
 * Handles a new single touch on its own collider. It plays the click sound if music is on, then
 * reloads the current scene for btnType 0. For btnType 1 it clears PopActive, sets LoopStart and
 * StartTimer, and loads scene 3.
 */
using UnityEngine;

public class MiniGamePopUp : MonoBehaviour {
	
	bool detected = false;
	public int btnType;
	Vector2 touchPos;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.touchCount == 1)
		{
			var worldPos = Camera.main.ScreenToWorldPoint(Input.GetTouch (0).position);
			touchPos = new Vector2(worldPos.x, worldPos.y);
			
			
			if(Input.GetTouch (0).phase == TouchPhase.Began && !detected && (GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos)))
			{
				if(AppController.isMusic)
				{
					AppController.ClickSound();	
				}
				if(btnType == 0){
					Application.LoadLevel(Application.loadedLevel);
				}
				else if(btnType == 1){
					AppController.LoopStart = true;
					AppController.StartTimer = true;
					AppController.PopActive = false;
					Application.LoadLevel(3);
				}
				detected = true;
			}
			// This check sits inside the single-touch branch, so detected is cleared only while
			// exactly one touch is down.
			if(Input.GetTouch (0).phase == TouchPhase.Canceled || Input.GetTouch (0).phase == TouchPhase.Ended)
			{
				if(detected)
				{
					detected = false;
				}
			}
		}
	}
}
