/*
 * Controls the in-game overlay panels and the exits to other scenes. Start hides every panel,
 * sizes the texts from the screen width and shows the level number. Pausing sets Time.timeScale to
 * 0, and the other handlers set it back to 1 because the value persists across scene loads.
 */
using UnityEngine;
using UnityEngine.UI;

public class Pause : MonoBehaviour {

	public GameObject PauScreen1;
	public GameObject WinScreen;
	public GameObject LoseScreen;
	public GameObject BackBG;

	public Text _TimeText;
	public Text _ScoreText;
	public Text _ScoreTarget;
	public float _FontSire;

	public Text _TargetTextF;
	public Text _ScoreTextF;
	public float _FontSireF;

	public Text NumLevel;
	public float _fontNumLevel;

	public ArrowControl _time ;
	// Use this for initialization
	void Start () {
		
		PauScreen1.SetActive (false);
		LoseScreen.SetActive (false);
		WinScreen.SetActive (false);
		BackBG.SetActive (false);
		FontText ();
		// Shows one more than the completed count, so the first level reads "Level 1".
		NumLevel.text = "Level " + (LevelMana._NumOfLevels  + 1).ToString();
	
	}
	void FontText (){
		// Sizes scale with Screen.width. On a 1080-pixel screen with _FontSire 30, the time text
		// gets 1080 / 33 = 32 and the score texts get 36.
		_TimeText.fontSize = (int)(Screen.width/(_FontSire + 3));
		_ScoreText.fontSize = (int)(Screen.width/_FontSire);
		_ScoreTarget.fontSize = (int)(Screen.width/_FontSire) ;

		_TargetTextF.fontSize = (int)(Screen.width/_FontSireF) ;
		_ScoreTextF.fontSize = (int)(Screen.width/_FontSireF);
		NumLevel.fontSize = (int)(Screen.width/(_fontNumLevel + 4));

	}

	public void Ham_Pause0 () {
		Time.timeScale = 0;
		PauScreen1.SetActive (true);
		BackBG.SetActive (true);
	}
	public void Ham_RePause0 () {
		Time.timeScale = 1;
		PauScreen1.SetActive (false);
		BackBG.SetActive (false);
	}
	public void Ham_NextLevel0 () {
		
		PauScreen1.SetActive (false);
		BackBG.SetActive (false);
		// Resets the linked ArrowControl's time field to 0 before resuming.
		_time.time = 0;
		Time.timeScale = 1;
	}
	public void Ham_GoMapping0(){
		Time.timeScale = 1;
		Application.LoadLevel ("Mapping");
	}
	public void Ham_Reset0 () {
		Time.timeScale = 1;
		Application.LoadLevel ("GamePlay");
	}
	public void Ham_Menu0 () {
		Time.timeScale = 1;
		Application.LoadLevel ("MainMenu");
	}


}
