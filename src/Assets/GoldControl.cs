/*
 * Chooses, when the scene starts, how many of each object a level spawns and the score thresholds
 * for that level. Awake matches the level number copied from LevelMana._NumOfLevels against
 * hand-written lists. It passes one fixed set of upper limits to Ham_NumOfGold, which draws a
 * random count under each limit and stores it in a static field. Map reads those counts to place
 * objects, and LevelMana and TargetScore read the three targets. The values stay shared across
 * scenes until the next Awake replaces them.
 */
using UnityEngine;

public class GoldControl : MonoBehaviour {

	/// <summary>
	/// Counts drawn by Ham_NumOfGold. They are static, so scripts in later scenes see the values
	/// from the most recent draw.
	/// </summary>
	public static int _Max50;
	public static int _Max100;
	public static int _Max200;
	public static int _Max400;
	public static int _Max600;
	public static int _Max700;
	public static int _MaxBoom;
	public static int _MaxPosion300;
	public static int _MaxFish800;
	/// <summary>
	/// Copied once when the component is created, so it holds the unlocked-level count as it stood
	/// then; later changes to LevelMana._NumOfLevels in the same scene are not seen here.
	/// </summary>
	float _level = LevelMana._NumOfLevels;
	/// <summary>
	/// Three thresholds derived from _TargetTotal, with _TargetDong the lowest and _TargetVang
	/// equal to the total.
	/// </summary>
	public static  float _TargetDong ;
	public static float _TargetBac;
	public static  float _TargetVang;
	public static float _TargetTotal;


	/// <summary>
	/// The branches are tested in order and the first list that contains the level wins. Any value
	/// not listed, such as 11, falls to the final mixed set. Arguments follow the parameter order
	/// of Ham_NumOfGold: boom, R50, R100, G200, G400, G600, D700, Posion300, Fish800.
	/// </summary>
	void Awake () {
		if (_level == 5 || _level == 15 || _level == 25 || _level == 35 || _level == 45 || _level == 55) {
			Ham_NumOfGold (0,0,0,0,0,0,15,0,0);                  
		} else if(_level == 65 || _level == 75 || _level == 85) {
			Ham_NumOfGold (0,5,0,0,0,0,15,0,0);                  
		} else if(_level == 95 || _level == 105 || _level == 115) {
			Ham_NumOfGold (0,0,0,0,0,0,15,5,0);                  
		} else if(_level == 125 || _level == 135 || _level == 145 || _level == 155) {
			Ham_NumOfGold (0,10,0,0,0,0,15,5,0);                  
		} else if(_level == 10 || _level == 20 || _level == 30 || _level == 40) {
			Ham_NumOfGold (0,0,0,0,0,0,0,0,10);                  
		} else if(_level == 50 || _level == 60 || _level == 70 || _level == 80 || _level == 90) {
			Ham_NumOfGold (0,5,0,0,0,0,0,0,10);  
		} else if(_level == 100 || _level == 110 || _level == 120) {
			Ham_NumOfGold (0,10,0,0,0,0,0,0,10);     
		} else if(_level == 130 || _level == 140 || _level == 150 || _level == 160) {
			Ham_NumOfGold (0,10,0,0,0,0,5,5,10);     
		} else if(_level == 0 || _level == 1 || _level == 2 || _level == 3 || _level == 7  || _level == 9 || _level == 13) { 
			Ham_NumOfGold (0,0,0,10,5,0,0,0,0);               
		} else if(_level == 17 || _level == 19 || _level == 21 || _level == 23) { 
			Ham_NumOfGold (0,0,0,10,5,5,0,0,0);               
		} else if(_level == 27 || _level == 29 || _level == 31 || _level == 33) { 
			Ham_NumOfGold (0,0,0,5,0,0,0,3,5);               
		} else if(_level == 37 || _level == 39 || _level == 41 || _level == 43) { 
			Ham_NumOfGold (0,0,5,5,5,5,0,0,0);               
	} else if(_level == 47 || _level == 49 || _level == 51 || _level == 53) { 
			Ham_NumOfGold (8,0,0,5,0,0,0,0,0);      
		} else if(_level == 57 || _level == 59 || _level == 61||_level == 63 || _level == 67 ) { 
			Ham_NumOfGold (0,0,0,0,0,10,0,5,0);               
		} else if(_level == 69 || _level == 71 || _level == 73 ) { 
			Ham_NumOfGold (0,0,5,10,0,0,0,5,0);               
		} else if(_level == 77 || _level == 79 || _level == 81 || _level == 83 ) { 
			Ham_NumOfGold (2,5,0,0,0,10,0,0,0);               
		} else if(_level == 87 || _level == 89 || _level == 91 || _level == 93 ) { 
			Ham_NumOfGold (0,5,0,10,0,0,4,5,0);               
		} else if(_level == 97 || _level == 99 || _level == 101 || _level == 103 ) { 
			Ham_NumOfGold (0,0,0,5,10,0,5,0,0);               
		} else if(_level == 107 || _level == 109 || _level == 111 || _level == 113 ) { 
			Ham_NumOfGold (5,0,0,0,0,0,0,0,10);               
		} else if(_level == 117 || _level == 119 || _level == 121 || _level == 123 ) { 
			Ham_NumOfGold (0,0,0,10,0,0,0,0,5);               
		} else if(_level == 127 || _level == 129 || _level == 131 ) { 
			Ham_NumOfGold (0,0,0,5,5,5,0,0,0);               
		} else if(_level == 133 || _level == 137 || _level == 139 ) { 
			Ham_NumOfGold (5,0,0,10,0,0,5,0,0);               
		} else if(_level == 141 || _level == 143 || _level == 147 ) { 
			Ham_NumOfGold (0,0,0,5,0,0,10,0,0);               
		} else if(_level == 149 || _level == 151 || _level == 153 || _level == 157) { 
			Ham_NumOfGold (0,5,0,0,8,0,0,5,0);               
		} else if(_level == 159 || _level == 161 || _level == 163) { 
			Ham_NumOfGold (5,0,0,0,5,5,5,0,0);               
		}  else if(_level == 4|| _level == 14 || _level == 24 || _level == 34 || _level == 44 || _level == 54 || _level == 64 
			|| _level == 74|| _level == 84|| _level == 94|| _level == 104|| _level == 114|| _level == 124|| _level == 134
			|| _level == 144|| _level == 154|| _level == 164) { 
			Ham_NumOfGold (5,0,5,13,0,0,0,0,0);               
		} else if(_level == 6 || _level == 16|| _level == 26|| _level == 36|| _level == 46|| _level == 56|| _level == 66|| _level == 76
			|| _level == 86|| _level == 96|| _level == 106|| _level == 116|| _level == 126|| _level == 136|| _level == 146|| _level == 156) { 
			Ham_NumOfGold (0,5,0,0,10,0,0,0,5);               
		} else if(_level == 8|| _level == 18|| _level == 28|| _level == 38|| _level == 48|| _level == 58|| _level == 68|| _level == 78
			|| _level == 88|| _level == 98 || _level == 108|| _level == 118|| _level == 128|| _level == 138|| _level == 148|| _level == 158) { 
			Ham_NumOfGold (5,10,0,0,0,13,0,0,0);               
		} else if(_level == 12 || _level == 22|| _level == 32|| _level == 42|| _level == 52|| _level == 62|| _level == 72|| _level == 82
			|| _level == 92|| _level == 102|| _level == 112|| _level == 122|| _level == 132|| _level == 142|| _level == 152|| _level == 162) { 
			Ham_NumOfGold (0,0,0,10,0,5,0,5,0);               
		} else { 
			Ham_NumOfGold (5,5,0,5,0,5,5,5,5);
		}
	}

	void Ham_NumOfGold(float boom, float R50, float R100,float G200, float G400, float G600, float D700, float Posion300, float Fish800)
	{
		// These calls use the float overload of Random.Range, and rounding up turns a draw in [1,
		// R50] into a whole count from 1 to R50. For the ranges that start at 0, a limit of 0
		// gives a count of 0, so those objects are absent.
		_Max50 = Mathf.CeilToInt( Random.Range (1, R50));
		_Max100 = Mathf.CeilToInt( Random.Range (1, R100));
		_Max200 = Mathf.CeilToInt( Random.Range (0, G200));
		_Max400 = Mathf.CeilToInt( Random.Range (0, G400));
		_Max600 = Mathf.CeilToInt( Random.Range (0, G600));
		_Max700 = Mathf.CeilToInt( Random.Range (1, D700));
		_MaxBoom = Mathf.CeilToInt (Random.Range (0, boom));
		_MaxPosion300 = Mathf.CeilToInt (Random.Range (0, Posion300));
		_MaxFish800 = Mathf.CeilToInt (Random.Range (0, Fish800));

		// Only the 200, 400, 600, 700 and Fish800 counts add to the total; _Max50, _Max100,
		// _MaxBoom and _MaxPosion300 do not. Example: level 5 passes only a D700 limit of 15, and
		// if four are drawn the total is 2800.
		_TargetTotal = _Max200 * 200+ _Max400 * 400 + _Max600 * 600 + _Max700 * 700+ _MaxFish800 * 800 ;

		// Continuing the example, 2800 / 1.7 rounds up to 1648 and 2800 / 1.3 rounds up to 2154,
		// while _TargetVang stays 2800. Because the divisors shrink, the three targets rise in
		// that order.
		_TargetDong = Mathf.Ceil (_TargetTotal / 1.7f);
		_TargetBac = Mathf.Ceil (_TargetTotal / 1.3f);
		_TargetVang = Mathf.Ceil (_TargetTotal / 1f);

	}

}
