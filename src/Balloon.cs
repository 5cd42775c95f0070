using UnityEngine;

/// <summary>
/// Script of the Balloons prefabs that Instantiate spawns: the balloon crosses the screen and a tap
/// pops it, adding to the saved TotalScore; at ScoreToUnlock the selected flavour is unlocked.
/// </summary>
public class Balloon : MonoBehaviour {

	public float speed;
	public int ScoreToUnlock;
	private bool rising;
	private Vector2 touchPos;

	void Start () {
		// Spawned below the screen (y -5) it rises; above it (y 4) it falls.
		rising = transform.position.y < 0;
	}

	// Update is called once per frame
	void Update () {
		Vector3 pos = transform.position;
		pos.y += (rising ? speed : -speed) * Time.deltaTime;
		transform.position = pos;
		// Past the other edge it is gone.
		if (pos.y > 5 || pos.y < -6) {
			Destroy(gameObject);
			return;
		}

		if (Input.touchCount == 1) {
			Vector3 worldPos = Camera.main.ScreenToWorldPoint (Input.GetTouch (0).position);
			touchPos = new Vector2 (worldPos.x, worldPos.y);
			if (Input.GetTouch (0).phase == TouchPhase.Began && GetComponent<Collider2D>() == Physics2D.OverlapPoint (touchPos)) {
				if(AppController.isMusic)
				{
					AppController.ClickSound();
				}
				int score = PlayerPrefs.GetInt("TotalScore") + 1;
				// FlavorSelection unlocks the flavour stored as "b" under its index.
				if (score >= ScoreToUnlock) {
					PlayerPrefs.SetString(AppController.SelectedFlavorIndex.ToString(), "b");
					score = 0;
				}
				PlayerPrefs.SetInt("TotalScore", score);
				Destroy(gameObject);
			}
		}
	}
}
