/*
 * Type 1 picks a random index from 0 up to flavors.Length minus 1, shows that flavor and stores it
 * as FlavorID, which CheckOrder compares with the player's choice.
 */
using UnityEngine;

public class FlavorSelect : MonoBehaviour {

	public GameObject[] flavors;
	public GameObject Taught;
	public GameObject Make;
	public int Type;
	private int Rnum;
	// Use this for initialization
	void Start () {

		if (Type == 1) {
			FlavorRandom ();
		}
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	void FlavorRandom()
	
	{
		Rnum = Random.Range (0, flavors.Length);
		flavors[Rnum].SetActive(true);
		AppController.FlavorID = Rnum;
	}

	void CustomerAnimEnd()
	{
		Taught.SetActive (true);
		Make.SetActive (true);
	}
}
