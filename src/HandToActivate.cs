/*
 * Shows the hint hand for the next item when AppController.HandToActivate is raised. For ItemsDone
 * equal to i, from 0 to 4, it shows Hands[i], but only if Parent[i] is active.
 */
using UnityEngine;

public class HandToActivate : MonoBehaviour {
	public GameObject[] Hands;
	public GameObject[] Parent;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		if (AppController.HandToActivate) {
						if (AppController.ItemsDone == 0) {
								if (Parent [0].activeInHierarchy) {
										Hands [0].SetActive (true);
								}
						} else if (AppController.ItemsDone == 1) {
								if (Parent [1].activeInHierarchy) {
										Hands [1].SetActive (true);
								}
						} else if (AppController.ItemsDone == 2) {
								if (Parent [2].activeInHierarchy) {
										Hands [2].SetActive (true);
								}
						} else if (AppController.ItemsDone == 3) {
								if (Parent [3].activeInHierarchy) {
										Hands [3].SetActive (true);
								}
						} else if (AppController.ItemsDone == 4) {
								if (Parent [4].activeInHierarchy) {
										Hands [4].SetActive (true);
								}
						}
						// The flag is cleared even when no hand was shown, such as when the parent
						// is inactive or ItemsDone is 5 or more.
						AppController.HandToActivate = false;
				}
	}
}
