/*
 * Spawns the level's objects when the scene starts, using the counts GoldControl stored. Each
 * prefab is passed with its count to Ham_Spawn. Ham_Spawn places that many copies at random points
 * inside the rectangle set by xMin, Xmax, yMin and yMax, at z = 0.
 */
using UnityEngine;

public class Map : MonoBehaviour{
	public float xMin;
	public float Xmax;
	public float yMin;
	public float yMax;
	public GameObject _diamond;
	public GameObject _boom ;
	public GameObject _Gold200;
	public GameObject _Gold400;
	public GameObject _Gold600;
	public GameObject _Rock100; 
	public GameObject _Rock50; 
	public GameObject _Posion ;
	public GameObject _Fish800 ;
   

	void Start () {
	
		Ham_Spawn (_diamond, GoldControl._Max700);
		Ham_Spawn (_boom, GoldControl._MaxBoom);
		Ham_Spawn (_Gold200, GoldControl._Max200);
		Ham_Spawn (_Gold400, GoldControl._Max400);
		Ham_Spawn (_Gold600, GoldControl._Max600);
		Ham_Spawn (_Rock50, GoldControl._Max50);
		Ham_Spawn (_Rock100, GoldControl._Max100);
		Ham_Spawn (_Posion, GoldControl._MaxPosion300);
		Ham_Spawn (_Fish800, GoldControl._MaxFish800);
			Debug.Log (GoldControl._Max700);
		Debug.Log (GoldControl._Max200);
		Debug.Log (GoldControl._Max400);

	}
	void Ham_Spawn (GameObject other,float _maxrand )
	{
		// A count of 0 spawns nothing; with a count of 3 the loop runs for i = 1, 2, 3.
		for (int i = 1; i <= _maxrand; i++) {
			
			Instantiate (other, new Vector3 (Random.Range (xMin, Xmax), Random.Range (yMin, yMax), 0), Quaternion.identity);
		}
	}

}
