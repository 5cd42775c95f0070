/*
 * Handles a new single touch on its own collider. It plays its AudioSource when music is on, shows
 * Off for btnType 1, destroys GamePlaySound when toStopSound is set, then loads scene lvlNumber.
 */
using UnityEngine;

public class btnNext : MonoBehaviour {
	
	bool detected = false;
	public int lvlNumber;
	public int btnType;
	public GameObject Off;
	public bool toStopSound;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.touchCount == 1)
		{
			
			var worldPos = Camera.main.ScreenToWorldPoint(Input.GetTouch (0).position);
			var touchPos = new Vector2(worldPos.x, worldPos.y);
			
			
			if(Input.GetTouch (0).phase == TouchPhase.Began && !detected && (GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos)))
			{
				if(AppController.isMusic)
				{
					// Whenever music is on, an AudioSource must be on this object.
					AudioSource thisTune = GetComponent<AudioSource>();
					
					thisTune.Play ();	
				}
				
				if(btnType == 1)
				{
					Off.SetActive(true);	
					
				}
				if(toStopSound){
					GameObject target = GameObject.Find ("GamePlaySound");
	    			if (target != null) {
						GamePlaySound.AudioBegin = false;
						Destroy(target);
					}
				}
				
				Application.LoadLevel (lvlNumber);
				detected = true;	
			}
		}
		
		// This reset sits outside the single-touch branch, so unlike in MiniGamePopUp it also runs
		// with several fingers down.
		if(Input.touchCount > 0 && (Input.GetTouch (0).phase == TouchPhase.Canceled || Input.GetTouch (0).phase == TouchPhase.Ended))
		{
			if(detected)
			{
				detected = false;
			}
		}	
	}
}
