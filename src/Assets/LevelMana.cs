/*
 * Drives the level-select screen: it records the result of the last round, colours each unlocked
 * level button by the result saved for it, and shows a star tally. Progress lives in PlayerPrefs
 * under "Unlock", "ii", "NumOfStar" and per-level keys suffixed with the slot number. _NumOfLevels
 * is static, so GoldControl, Pause and TargetScore read the same count. Awake runs Ham_Medal,
 * which saves the new result before drawing, ahead of Ham_TextNum, so the labels reflect the
 * updated count.
 */
using UnityEngine;
using UnityEngine.UI;

public class LevelMana : MonoBehaviour {

	public    Sprite vang;
	public    Sprite bac;
	public    Sprite dong;
	public    Sprite _NextLevel;
	public    Sprite _NextLevelLevel;
	Image _Level;
	Image _NeLevel;
	public  static int _NumOfLevels ;
	int i ;
	string _metal ;
	public float Score ;
	float _vangScore =1;
	float _bacScore =1;
	float _dongScore =1;
	GameObject _HiLevel ;
	float _NumOfStar ;
	public Text NumStar ;
	public float _font ;
	// Use this for initialization
	void Awake () {
		
		_NumOfLevels = PlayerPrefs.GetInt ("Unlock");
		if(_NumOfLevels == 0)
		{
			_NumOfStar =0;
			PlayerPrefs.SetFloat ("NumOfStar",0);
		}
		// Reaching 165 wraps progress back to the start and wipes every saved key, including stars
		// and scores.
		if (_NumOfLevels == 165) {
			
			_NumOfLevels =0;
			i =0;
			PlayerPrefs.DeleteAll ();
			PlayerPrefs.Save ();
		}
		Ham_Medal ();
		Ham_SetBG ();
		Ham_TextNum ();
		NumStar.fontSize = Screen.width/22;
		Debug.Log ("NumOfLevel: " + _NumOfLevels);
		Debug.Log ("i: " + i);
		Debug.Log ("NumOfStar: " + _NumOfStar);
		Debug.Log ("ArrowControl._Score : " + ArrowControl._Score);
		Debug.Log ("GoldControl._TargetDong : " + GoldControl._TargetDong);
		Debug.Log ("GoldControl._TargetVang : " + GoldControl._TargetVang);
		Debug.Log ("GoldControl._TargetBac : " + GoldControl._TargetBac);

	}
	void Ham_Medal()
	{
		Ham_SetScore  ();
		// Marks the first locked level, whose button is named by its number. For example, after
		// three cleared levels, button "4" gets the _NextLevelLevel sprite.
		Image _Next = GameObject.Find((_NumOfLevels%165+1).ToString()).GetComponent<Image>();
		_Next.sprite = _NextLevelLevel;
		// Each sprite is picked by comparing the saved score with the three thresholds saved for
		// that level. When the loop ends, Score and the threshold fields hold the last level's
		// values, which Ham_SetStar reuses.
		for(int j =1 ;j <_NumOfLevels + 1;j++)
		{ 
			_Level = GameObject.Find(j.ToString()).GetComponent<Image>();
			Score = PlayerPrefs.GetFloat ("Score" + j.ToString() );
			_vangScore = PlayerPrefs.GetFloat ("ScoreVang" + j.ToString()  );
			_bacScore = PlayerPrefs.GetFloat ("ScoreBac" + j.ToString()  );
			_dongScore = PlayerPrefs.GetFloat ("ScoreDong" + j.ToString() );
			if (Score >= _vangScore ) {
				_Level.sprite = vang;
			

			} else if (Score < _vangScore && Score >= _bacScore) {
				_Level.sprite = bac;
			

			} else if (Score >=_dongScore && Score < _bacScore ) {
				_Level.sprite = dong;
			

			}

		}  
		Ham_SetStar ();
	}
	void Ham_SetStar()
	{
		
		_NumOfStar = PlayerPrefs.GetFloat ("NumOfStar");
		// The flag makes the award happen once per completed round; it is cleared after adding 3,
		// 2 or 1 stars.
		if(ButtonMenuCode.CountStar == true)
		{
			if(Score >= _vangScore)
			{
				_NumOfStar += 3;
			}
			else if (Score < _vangScore && Score >= _bacScore)
			{
				_NumOfStar += 2;
			}
			else if(Score >= _dongScore && Score < _bacScore)
			{
				_NumOfStar += 1;
			}
			ButtonMenuCode.CountStar = false;
		}
		NumStar.text = "Your stars:  " + _NumOfStar.ToString()+ " / " + (_NumOfLevels * 3).ToString() +" Stars ";
		PlayerPrefs.SetFloat ("NumOfStar", _NumOfStar);
		Debug.Log ("NumOfStar " + _NumOfStar);
	}
	public void Ham_SetScore ()
	{
		// "ii" is the next slot to write; it starts at 1 when nothing is saved.
		i = PlayerPrefs.GetInt ("ii");
		if(i==0)
		{
			i = 1;
		}
	
		// A round counts only if it reached _TargetDong while the flag is set. A passing result is
		// saved in slot i, and the slot and unlock counters then advance together.
		if (ArrowControl._Score >= GoldControl._TargetDong && ButtonMenuCode.CountStar) {
			PlayerPrefs.SetFloat ("ScoreVang" + i.ToString(), GoldControl._TargetVang);
			PlayerPrefs.SetFloat ("ScoreBac" + i.ToString(), GoldControl._TargetBac);
			PlayerPrefs.SetFloat ("ScoreDong" + i.ToString(), GoldControl._TargetDong);
			PlayerPrefs.SetFloat ("Score" + i.ToString(), ArrowControl._Score);  
			i++;
			_NumOfLevels ++;
			PlayerPrefs.SetInt ("ii", i);
			PlayerPrefs.SetInt("Unlock", _NumOfLevels);
			PlayerPrefs.Save( ); 

		} 
		else
			ButtonMenuCode.CountStar = false;

	}
	public void Ham_LoadLevel()
	{
		Application.LoadLevel("Target");
	}
	public void Ham_BackSelectMob()
	{
		Application.LoadLevel("MainMenu");
	}
	void Ham_TextNum(){
		// Labels buttons 1 to 164 with their own names when unlocked and blanks the rest.
		for (int i = 1; i < 165; i++) {
			
		
			Text _TextNum = GameObject.Find(i.ToString()).GetComponentInChildren<Text>();
			if(i<_NumOfLevels +1)
				_TextNum.text = GameObject.Find(i.ToString()).name;
			else 
				_TextNum.text = string.Empty;
			_TextNum.fontSize = (int)(Screen.width/_font);
		}
	}
	void Ham_SetBG()
	{
		RectTransform _Rect;
		_Rect = GameObject.Find ("Image1").GetComponent<RectTransform> ();
		_Rect.sizeDelta = new Vector2 (Screen.width, Screen.height * 4);
	}
	public void Ham_NumOfLevel()
	{
		PlayerPrefs.SetFloat ("Unlock", 0);
		ArrowControl._Score = 0;
		GoldControl._TargetDong = 0;
	}
}
