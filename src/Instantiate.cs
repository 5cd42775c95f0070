using UnityEngine;

/// <summary>
/// Spawns a random prefab from Balloons every 0.75 seconds at a random x.
/// </summary>
public class Instantiate : MonoBehaviour {

	public GameObject[] Balloons;
	float curTime = 0;
	float TimetoChange = 0.75f;
	int Rnum = 0;
	float xRum;
	Vector3 pos;
	public int Type;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(curTime > TimetoChange)
		{
			Select();
			curTime = 0;	
		}
		else{
			curTime += 1.0f * Time.deltaTime;	
		}
	}
	
	void Select()
	{
		
			
		GetPosition ();
		if(Type == 1){
			// Type 1 spawns below the screen at y -5, Type 0 above it at y 4; other values keep
			// the last y.
			pos.y = -5;
		}
		else if(Type == 0){
			pos.y = 4;
		}
		GetNum();
		
		Instantiate(Balloons[Rnum], pos, Quaternion.identity);
		
	}
	
	void GetPosition(){
		// The int overload excludes the top, so x is one of -4 to 3.
		xRum = Random.Range(-4, 4);
		pos.x = xRum;
		
	}
	
	/// <summary>
	/// Each branch draws a fresh Random.value, so the chances are not the even fifths the bounds
	/// suggest: index 0 gets 20%, index 1 32%, and so on. Balloons needs at least six entries.
	/// </summary>
	void GetNum(){
		if(Random.value < 0.2){
			Rnum = 0;
		}
		else if(Random.value < 0.4){
			Rnum = 1;
		}
		else if(Random.value < 0.6){
			Rnum = 2;
		}
		else if(Random.value < 0.8){
			Rnum = 3;
		}
		else if(Random.value < 0.9){
			Rnum = 4;
		}
		else{
			Rnum = 5;
		}
	}
}
