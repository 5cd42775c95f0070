using UnityEngine;

public class CustomerSelect : MonoBehaviour {

	// Use this for initialization
	public GameObject[] Customers;
	void Start () {
	// Only picks a customer when LoopStart is set, then clears it so a scene reload without a
	// finished order keeps the earlier CustomerId.
	if (AppController.LoopStart) {
			CustomerRandom ();
			AppController.LoopStart = false;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// One Random.value is drawn and the thresholds are cumulative bands: customers 0 to 5 get 15%
	/// each and customer 6 the last 10%.
	/// </summary>
	void CustomerRandom()
	{
		float r = Random.value;
		if (r < 0.15f) {
			Customers [0].SetActive (true);
			AppController.CustomerId = 0;
		} else if (r < 0.30f) {
			Customers [1].SetActive (true);
			AppController.CustomerId = 1;
		} else if (r < 0.45f) {
			Customers [2].SetActive (true);
			AppController.CustomerId = 2;
		} else if (r < 0.60f) {
			Customers [3].SetActive (true);
			AppController.CustomerId = 3;
		} else if (r < 0.75f) {
			Customers [4].SetActive (true);
			AppController.CustomerId = 4;
		} else if (r < 0.9f) {
			Customers [5].SetActive (true);
			AppController.CustomerId = 5;
		} else {
			Customers [6].SetActive (true);
			AppController.CustomerId = 6;
		}

	}
}
