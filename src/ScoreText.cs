using UnityEngine;
using UnityEngine.UI;
/// <summary>
/// Shows the saved TotalScore every frame; an unset key reads as 0.
/// </summary>
public class ScoreText : MonoBehaviour {
	public GameObject ScoreObj;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		ScoreObj.GetComponent<Text>().text = PlayerPrefs.GetInt("TotalScore").ToString();
	}
}
