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
		// seconds is the whole seconds in timer; on reaching 59 a minute is added and timer
		// restarts, so the display goes 0:58, then 1:0, never showing 59 for more than one frame.
		AppController.seconds = (int)AppController.timer % 60;
		if(AppController.seconds==59)
		{
			AppController.mins++;
			AppController.timer = 0;
		}

			Text txt = GetComponent<Text>();
			txt.text = AppController.mins.ToString()+":"+AppController.seconds.ToString();
				}
	}
}
