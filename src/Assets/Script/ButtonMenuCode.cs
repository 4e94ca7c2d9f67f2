/*
 * Drives the main menu: scene loading, quitting, an info panel that pauses time, and a sound
 * toggle whose state persists in PlayerPrefs under "_num" and is applied to AudioListener every
 * frame.
 */
using UnityEngine;
using UnityEngine.UI;

public class ButtonMenuCode : MonoBehaviour {
	private  float _NumOn;
	private Image _ButtonVolume;
	public Sprite S_On;
	public Sprite S_Off;
	public static bool CountStar;

	private GameObject _IBackGround;
	void Awake(){
		// Writes back the stored value or 1, so a first run starts with sound on.
		PlayerPrefs.SetFloat ("_num", PlayerPrefs.GetFloat ("_num", 1));
	}
	// Use this for initialization
	void Start () {
		CountStar = false;
		_ButtonVolume =GameObject.Find("Volume").GetComponent<Image>(); 
		_NumOn = PlayerPrefs.GetFloat ("_num");
		// Clears the static round score before a new game.
		ArrowControl._Score = 0;
		_IBackGround = GameObject.Find ("IBackGround");
		_IBackGround.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
		Ham_Volume ();
	}
	public void Ham_GamePlay(){
		Application.LoadLevel ("Mapping");
	}
	public void Ham_Exit(){
		Application.Quit ();
	}
	public void Ham_CallTut(){
		Application.LoadLevel ("Tut");
	}

	void Ham_Volume(){
		if (_NumOn == 1) {
			_ButtonVolume.sprite = S_On;
			AudioListener.volume = 1;
		}else if (_NumOn == 0) {
			_ButtonVolume.sprite = S_Off;
			AudioListener.volume = 0;
		}
	}
	
	public void Ham_OnOffVolume(){
		// Only 1 and 0 flip; any other stored value leaves the sound state unchanged.
		if (_NumOn == 1) {
			_NumOn = 0;
		}else if (_NumOn == 0) {
			_NumOn = 1;	
		}
		PlayerPrefs.SetFloat("_num",_NumOn);
		PlayerPrefs.Save ();
	}
	public void Ham_CallInfo(){
		_IBackGround.SetActive (true);
		Time.timeScale = 0;
	}
	public void Ham_QuitInfo(){
		_IBackGround.SetActive(false);
		Time.timeScale = 1;
	}
	public void Ham_Url(){
		Application.OpenURL ("https://play.google.com/store/apps/details?id=com.example.goldofluffy");
	}
}
