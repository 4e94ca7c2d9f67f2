/*
 * Shows the target before a round: the _TargetVang amount and the level number. It then adds the
 * last round's ArrowControl._Score to the saved "TotalScore" and loads the Gameplay scene after
 * two seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class TargetScore : MonoBehaviour {

	public Text _TargetScore;
	public Text _TargetScoreTarget ;
	public Text _TotalScoreText ;
	public float _font;

	float _Time = 2;
	float _TotalScore ;

	void Start () {
		_TargetScore.text = GoldControl._TargetVang.ToString () + " $";
		_TargetScoreTarget.text = "Level " + (LevelMana._NumOfLevels +1).ToString ();
		_TargetScore.fontSize = (int)(Screen.width/_font);
		_TargetScoreTarget.fontSize = (int)(Screen.width /( _font + 2) );

		_TotalScore = PlayerPrefs.GetFloat ("TotalScore");
		_TotalScoreText.fontSize = (int)(Screen.width/(_font +10));
		// This runs once per scene load, so each visit adds the current score to the running
		// total.
		_TotalScore += ArrowControl._Score ;
		PlayerPrefs.SetFloat ("TotalScore", _TotalScore);
		PlayerPrefs.Save ();
		_TotalScoreText.text = "Total score: " + _TotalScore + " $";

	
	}
	
	// Update is called once per frame
	void Update () {
		_Time -= Time.deltaTime;
		if (_Time <= 0) {
			Application.LoadLevel ("Gameplay");
		}
	}
}
