/*
 * Runs the flavor lever while a touch that began on it is held. Each held frame shows the selected
 * flavor stream, sets the static ToppingStart that lets FlavorInConeAnim play, and drives the
 * animator's Start float to 1. Release hides the stream and sets Start to -1.
 */
using UnityEngine;

public class LeverBtn : MonoBehaviour {
	public static bool ToppingStart=false;
	
	private bool  detected;
	private Vector2 touchPos;
	private Animator anim;
	public GameObject[] flavors;
	public GameObject RespectiveHand;
	// Use this for initialization
	void Awake()
	{

	}

	void Start () {
		anim = GetComponent <Animator> ();
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.touchCount == 1) {
			Vector3 worldPos = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
			touchPos = new Vector2 (worldPos.x, worldPos.y);
			if (Input.GetTouch (0).phase == TouchPhase.Began && detected == false && GetComponent<Collider2D>() == Physics2D.OverlapPoint (touchPos)) {
				if(AppController.isMusic)
				{
					gameObject.GetComponent<AudioSource>().Play();
				}
				RespectiveHand.SetActive(true);
				detected = true;
			}
			
			
			// This runs on every frame of the hold, not just the first, so the stream and
			// ToppingStart are reasserted each frame.
			if (detected == true) {
				for (int i = 0; i < flavors.Length; i++) {

					if(i==AppController.SelectedFlavorIndex)
					{
						flavors[i].SetActive(true);
					}
				}
				

				ToppingStart = true;
				anim.SetFloat ("Start", 1);
			}
			
		
			
			if (Input.GetTouch (0).phase == TouchPhase.Ended || Input.GetTouch (0).phase == TouchPhase.Canceled) {
				if (detected==true) {
					for (int i = 0; i < flavors.Length; i++) {
						
						if(i==AppController.SelectedFlavorIndex)
						{
							flavors[i].SetActive(false);
						}
					}
					ToppingStart = false;
					anim.SetFloat ("Start", -1);
					detected=false;			
				}
			}
			
		}
	}

}
