using UnityEngine;

public class ActivateCustomer : MonoBehaviour {

	public GameObject[] Customer;
	// Use this for initialization
	void Start () {
		// Shows the customer whose index was stored by CustomerSelect; other entries stay as set
		// in the scene.
		for (int i = 0; i < Customer.Length; i++) {
			if(i==AppController.CustomerId)
			{
				Customer[i].SetActive(true);
			}
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
