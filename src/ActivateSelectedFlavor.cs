using UnityEngine;

public class ActivateSelectedFlavor : MonoBehaviour {

	public GameObject[] flavors;
	// Use this for initialization
	void Start () {
		// Only the flavour at SelectedFlavorIndex is switched on; an index outside the array shows
		// none.
		for (int i = 0; i < flavors.Length; i++) {
			if(i==AppController.SelectedFlavorIndex)
			{
				flavors[i].SetActive(true);
			}
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
