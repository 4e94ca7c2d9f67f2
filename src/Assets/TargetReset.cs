/*
 * Shows and hides an options panel over a backdrop, and can wipe all saved progress before
 * reopening the Mapping scene.
 */
using UnityEngine;

public class TargetReset : MonoBehaviour {

	GameObject _Option;
	GameObject _Ibackground;
	// Use this for initialization
	void Start () {
		// References are kept before hiding because GameObject.Find cannot locate inactive objects
		// later.
		_Option = GameObject.Find ("Option");
		_Option.SetActive(false);
		_Ibackground = GameObject.Find ("IBackGround");
		_Ibackground.SetActive(false);
	}
	
	public void Ham_CallOption () {
		_Option.SetActive (true);
		_Ibackground.SetActive(true);
	}
	public void Ham_Reset () {
		PlayerPrefs.DeleteAll();
		PlayerPrefs.Save ();
		Application.LoadLevel ("Mapping");
	}
	public void Ham_CloseOption () {
		_Option.SetActive (false);
		_Ibackground.SetActive(false);
	}
}
