using UnityEngine;
using UnityEngine.UI;

public class Timer : MonoBehaviour {

	// Use this for initialization
	public int Type;
	/// <summary>
	/// Type 1 resets the clock for a new round; Type 2 shows the coin count instead of time.
	/// </summary>
	void Start () {

		if (Type == 1) {
						AppController.timer = 0;
			AppController.seconds = 0;
			AppController.mins = 0;
				}
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Type == 2) {

			Text txt = GetComponent<Text>();
			txt.text = AppController.Coins.ToString();
				}

		else {
		AppController.timer += Time.deltaTime;
		// seconds is the whole seconds in timer; once timer passes 60 a minute is added and timer
		// restarts, so the display goes 0:59, then 1:0.
		AppController.seconds = (int)AppController.timer % 60;
		if(AppController.timer >= 60)
		{
			AppController.mins++;
			AppController.timer -= 60;
		}

			Text txt = GetComponent<Text>();
			txt.text = AppController.mins.ToString()+":"+AppController.seconds.ToString();
				}
	}
}
