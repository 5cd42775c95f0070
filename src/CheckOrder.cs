/*
 * Judges the finished order after a delay, then moves on to the next customer. When
 * AnimController.CheckForOrder is raised, CurTime counts past one second. The selected flavor is
 * then compared with the requested one, coins change and NewUser is set. One more second later,
 * shared state is reset and scene 3 loads.
 */
using UnityEngine;
using UnityEngine.UI;

public class CheckOrder : MonoBehaviour {

	public GameObject RightOrder;
	public GameObject WrongOrder;
	public GameObject Coins;
	public static bool NewUser=false;
	private float CurTime;
	public GameObject Tex;
	float TimeToStop = 1;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {

		if (AnimController.CheckForOrder) {
			if (CurTime > TimeToStop) {
				CheckForRightOrder();
				AnimController.CheckForOrder = false;
				CurTime = 0;
			} else {
				CurTime += 1 * Time.deltaTime;
			}
				}



		// CurTime is shared with the order check, which zeroed it, so this wait runs a fresh
		// second.
		if (NewUser) {
			if (CurTime > TimeToStop) {
				Reset ();
				Application.LoadLevel (3);
				NewUser = false;
				CurTime = 0;
			} else {
				CurTime += 1 * Time.deltaTime;
			}
		}
	
	}

	void Reset()
	{
		AnimController.CheckForOrder = false;
		AppController.LoopStart = true;
		AppController.ItemsDone = 0;
		AppController.AnimPlaying=false;
		AppController.HandToActivate = true;
	}

	void CheckForRightOrder()
	{
		if (AppController.SelectedFlavorIndex == AppController.FlavorID) {
					RightOrder.SetActive(true);
					Coins.SetActive(true);
					AppController.Coins++;
					Text txt = Tex.GetComponent<Text> ();
					txt.text = AppController.Coins.ToString ();
					NewUser=true;
				}
				else
				{
					AppController.Coins--;
					Text txt = Tex.GetComponent<Text> ();
					txt.text = AppController.Coins.ToString ();
					WrongOrder.SetActive(true);
					NewUser=true;
				}

		}
}
