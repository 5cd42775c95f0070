using UnityEngine;

/// <summary>
/// Spawns a random prefab from Balloons every 0.75 seconds at a random x.
/// </summary>
public class Instantiate : MonoBehaviour {

	public GameObject[] Balloons;
	float curTime = 0;
	float TimetoChange = 0.75f;
	int Rnum = 0;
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
		pos.x = Random.Range(-4, 4);
		
	}
	
	/// <summary>
	/// One Random.value is drawn and the bounds are cumulative: indexes 0 to 3 get 20% each, 4 and 5
	/// 10% each. Balloons needs at least six entries.
	/// </summary>
	void GetNum(){
		float r = Random.value;
		if(r < 0.2){
			Rnum = 0;
		}
		else if(r < 0.4){
			Rnum = 1;
		}
		else if(r < 0.6){
			Rnum = 2;
		}
		else if(r < 0.8){
			Rnum = 3;
		}
		else if(r < 0.9){
			Rnum = 4;
		}
		else{
			Rnum = 5;
		}
	}
}
