/*
 * Cycles a banner button through paired sprites and links, picking a random index at start and
 * again every _seTtimeChange seconds; clicking opens the link paired with the shown sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class BannerCode : MonoBehaviour {
	public Sprite[] _spriteBanner;
	public string[] _stringLink;
	int _numRand;
	public float _seTtimeChange;
	public float _numBanner;
	float _timeChange;
	private string _link;
	public Button _ButtonBanner;
	// Use this for initialization
	void Start () {
		_timeChange = _seTtimeChange;
		// The cast truncates the float result; _spriteBanner and _stringLink must share indices.
		_numRand = (int)Random.Range (0, _numBanner);
		Fun_ChangeBanner ();
	}
	
	// Update is called once per frame
	void Update () {
		_timeChange -= Time.deltaTime;
		if (_timeChange <=0) {
			_numRand = (int)Random.Range(0, _numBanner);
			Fun_ChangeBanner();
			_timeChange = _seTtimeChange;
		}
	}
	void Fun_ChangeBanner(){
		Image _ImageButton = _ButtonBanner.GetComponent<Image>();
		_ImageButton.sprite = _spriteBanner [_numRand];
		_link = _stringLink [_numRand];
	}
	public void Fun_ClickBanner(){
		Application.OpenURL (_link);
	}
	public void Fun_Hameo(){
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Games");
	}
}
