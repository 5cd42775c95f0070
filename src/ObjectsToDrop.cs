/*
 * Lets the player drag an item onto a target and drop it in. Touch handling pauses while
 * AppController.AnimPlaying is true, which a successful drop sets. A drop whose renderer bounds
 * overlap the target's starts AnimObject and hides the item; any other drop returns the item to
 * where it stood at Start.
 */
using UnityEngine;

public class ObjectsToDrop : MonoBehaviour {

	private bool  detected;
	private Vector2 offset;
	public GameObject AnimObject;
	public GameObject ObjectToCollide;
	private Vector3 Pos;
	public GameObject BlenderHand;
	public GameObject RespectiveHand;
	// Use this for initialization
	void Awake()
	{

	}
	void Start () {
		Pos = transform.position;
	}
	
	// Update is called once per frame
	void Update () {
		if (!AppController.AnimPlaying) {
			
			if (Input.touchCount == 1) {
				Vector3 worldPos = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
				Vector2 touchPos = new Vector2 (worldPos.x, worldPos.y);
				if (Input.GetTouch (0).phase == TouchPhase.Began && detected == false && GetComponent<Collider2D>() == Physics2D.OverlapPoint (touchPos)){
					if(AppController.isMusic)
					{
						gameObject.GetComponent<AudioSource>().Play();
					}
					AppController.HandToActivate = false;
					RespectiveHand.SetActive(false);
					BlenderHand.SetActive(true);
					// The offset keeps the grab point under the finger. An item at (2, 1) touched
					// at (1.5, 1.2) gives an offset of (0.5, -0.2), so a finger at (0, 0) puts the
					// item at (0.5, -0.2).
					offset = new Vector2 (transform.position.x - touchPos.x, transform.position.y - touchPos.y);
					
					detected = true;
				}
				if (detected == true) {
					
					transform.position = new Vector3(touchPos.x + offset.x, touchPos.y + offset.y, transform.position.z);
				}
			
				
				if (Input.GetTouch (0).phase == TouchPhase.Ended || Input.GetTouch (0).phase == TouchPhase.Canceled) {
					if (detected == true) {
						if (GetComponent<Renderer>().bounds.Intersects(ObjectToCollide.GetComponent<Renderer>().bounds))
						{
							BlenderHand.SetActive(false);
							AnimObject.SetActive(true);
							AppController.AnimPlaying =true;
							gameObject.SetActive(false);
						}
						else
						{
							transform.position = Pos;
						}
						detected=false;			
					}
				}
				
			}
		}
	}
}
