/*
 * Loads scene lvlNumber when a single new touch lands on this object's own 2D collider, first
 * destroying any GamePlaySound object and clearing its static AudioBegin flag.
 */
using UnityEngine;

public class BacktoMain : MonoBehaviour {
	
	public int lvlNumber;
	bool detected = false;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.touchCount == 1)
		{
			
			var worldPos = Camera.main.ScreenToWorldPoint(Input.GetTouch (0).position);
			var touchPos = new Vector2(worldPos.x, worldPos.y);
			
			
			// The detected flag stops the same touch from loading twice; it clears once touch 0
			// ends or is canceled.
			if(Input.GetTouch (0).phase == TouchPhase.Began && !detected && (GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos)))
			{
				GameObject target = GameObject.Find ("GamePlaySound");
    			if (target != null) {
					GamePlaySound.AudioBegin = false;
					Destroy(target);
				}
				
				
				Application.LoadLevel (lvlNumber);
				detected = true;	
			}
		}
		
		if(Input.touchCount > 0 && (Input.GetTouch (0).phase == TouchPhase.Canceled || Input.GetTouch (0).phase == TouchPhase.Ended))
		{
			if(detected)
			{
				detected = false;
			}
		}	
	}
}
