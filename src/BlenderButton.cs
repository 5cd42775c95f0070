using UnityEngine;

public class BlenderButton : MonoBehaviour {
	public int btnType;
	private bool detected;
	private Vector2 touchPos;
	private Animator anim;
	// Use this for initialization
	public GameObject BlenderCap;
	void Start () {
		anim = GetComponent <Animator> ();
		anim.speed = 1;
		// anim first holds this object's Animator only to set its speed, then is replaced by the
		// cap's Animator, which the tap later sets to speed 1.
		anim = BlenderCap.GetComponent <Animator> ();
	
	}
	
	// Update is called once per frame
	void Update () {

		
		if (Input.touchCount == 1) {
			Vector3 worldPos = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
			touchPos = new Vector2 (worldPos.x, worldPos.y);
			if (Input.GetTouch (0).phase == TouchPhase.Began && detected == false && GetComponent<Collider2D>() == Physics2D.OverlapPoint (touchPos)) {
				if(AppController.isMusic)
				{
					// Played apart from the button, whose own source stops when it hides below.
					AudioSource.PlayClipAtPoint(gameObject.GetComponent<AudioSource>().clip, transform.position);
				}
				// The button hides itself on the first tap, so it cannot be used twice in one
				// round.
				gameObject.SetActive(false);
				anim.speed = 1;
				detected = true;
			}
		
			
			
			if (Input.GetTouch (0).phase == TouchPhase.Ended || Input.GetTouch (0).phase == TouchPhase.Canceled) {
				if (detected==true) {
					detected=false;			
				}
			}
			
		}
	}
}
