/*
 * Makes each flavor button either select its flavor or, when the flavor is locked, open the unlock
 * popups. A PlayerPrefs value of "b" under the button's btnType marks it unlocked. PopActive, set
 * when the popups open, blocks touches on every button.
 */
using UnityEngine;

public class FlavorSelection : MonoBehaviour {

	public int btnType;
	private bool  detected;
	private Vector2 touchPos;
	public GameObject MiniGamePop;
	public GameObject CoinsPop;
	public bool isLocked;
	public GameObject Locked;
	public GameObject BtnNext;
	public GameObject MainPop;
	// Use this for initialization
	void Start () {

		if( PlayerPrefs.GetString(btnType.ToString()) == "b" )
		{
			Locked.SetActive(false);
			isLocked = false;
		}
		// Opens the popups at once when the customer's requested flavor is still locked.
		if (AppController.FlavorID == btnType && isLocked) {
						AppController.SelectedFlavorIndex = btnType;
						AppController.PopActive = true;
						MiniGamePop.SetActive (true);
						CoinsPop.SetActive (true);
			MainPop.SetActive(false);
				}
	
	}
	
	// Update is called once per frame
	void Update () {

		// Unlocks during play once the selected flavor's key turns "b", but only on the button
		// that is selected.
		if( isLocked && PlayerPrefs.GetString(AppController.SelectedFlavorIndex.ToString()) == "b" && AppController.SelectedFlavorIndex == btnType)

		{
			Debug.Log(AppController.SelectedFlavorIndex.ToString());
			Locked.SetActive(false);
			isLocked = false;
		}
	
		if (Input.touchCount == 1) {
			Vector3 worldPos = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
			touchPos = new Vector2 (worldPos.x, worldPos.y);
			if (Input.GetTouch (0).phase == TouchPhase.Began && detected == false && GetComponent<Collider2D>() == Physics2D.OverlapPoint (touchPos) && !AppController.PopActive) {
				if(AppController.isMusic)
				{
					AppController.ClickSound();
				}
				if(!isLocked)
				{
					AppController.SelectedFlavorIndex = btnType;
					BtnNext.SetActive(true);
				}
				else
				{
					AppController.SelectedFlavorIndex = btnType;
					AppController.PopActive = true;
					MiniGamePop.SetActive (true);
					CoinsPop.SetActive (true);
					MainPop.SetActive(false);
				}
					// Every accepted tap, locked or not, clears StartTimer. Setting detected means
					// a held touch triggers only once until it ends.
					AppController.StartTimer = false;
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
