/*
 * Runs one timed round of a swinging hook game. After a short countdown, each fixed step reads
 * input, swings the arrow about its z axis while it rests at its start point, extends it toward
 * the target object and pulls it back, and draws a rope line between. Trigger contacts record the
 * caught item's value and pull-back speed, and the value reaches the static score only when the
 * arrow snaps home. The score is compared with the GoldControl bronze, silver and gold targets to
 * pick a medal and end the round. Three power-ups run on cooldown timers ticked each step.
 */
using UnityEngine;
using UnityEngine.UI;

public class ArrowControl : MonoBehaviour {
	GameObject Arrower;
	/// <summary>
	/// Start point captured in Start; the arrow is snapped back to it on return, and swing reversal
	/// acts only while the arrow sits exactly there.
	/// </summary>
	Vector3 _ToaDoGoc;
	public float _Speed;
	/// <summary>
	/// Last swing speed seen at the start point, restored when the arrow comes home.
	/// </summary>
	float _SaveSpeed;
	public float _GocGioiHan;
	bool _ChoPhepDiChuyen;
	public float _ThoiGianQuayVeDC;
	/// <summary>
	/// Counts down from _ThoiGianQuayVeDC: equal to it means idle and clickable, positive means
	/// extending, negative means pulling back; any contact sets it to -1.
	/// </summary>
	float _ThoiGianQuayVe;
	GameObject go_dich;
	/// <summary>
	/// Copied from _SaveSpeedMove on each moving step, so a catch, power-up or TNT changes the
	/// speed from the next step.
	/// </summary>
	float _SpeedMove;
	public float _SaveSpeedMove;
	public LineRenderer _Line;

	public GameObject Gold600;
	public GameObject Gold400;
	public GameObject Gold200;
	public GameObject Rock50;
	public GameObject Rock100;
	public GameObject Boom;
	public GameObject Diamond700;
	public GameObject Posion300;
	public GameObject Fish800;

	public float Speed600;
	public float Speed400;
	public float Speed200;
	public float Speed50;
	public float Speed100;
	public float SpeedBoom;
	public float SpeedDiamond;
	public float SpeedPosion;
	public float SpeesFish;
	/// <summary>
	/// Value of the item now held, applied and cleared when the arrow returns; -510 marks a bomb.
	/// </summary>
	float _scoreItems;
	/// <summary>
	/// Static so the menu script can reset it before a round.
	/// </summary>
	public static float _Score;
	public Text _ScoreText;

	public float time;
	public Text _TimeText;

	public bool _win;
	public bool _lose;
	public GameObject WinScreen;
	public GameObject LoseScreen;
	public GameObject BackBG;
	public Text TextScoreF;
	public Text TextTargetF;
	public GameObject ScoreF;
	public GameObject TargetF;
	public AudioClip Au_Lose;
	public AudioClip Au_Win;

	/// <summary>
	/// Pre-round countdown in seconds, held at -1 once it passes zero.
	/// </summary>
	float _start = 3;
	public GameObject _ScoreBoardGO;

	public Text _TarGetScore;
	public GameObject _Fire;
	public AudioClip _Boom;
	public Animation _avata;

	public GameObject _Thunder;

	public GameObject _MetalWin;
	Image _MedalWinImage;
	
	public GameObject _startText;
	public AudioClip Au_Water;

	bool _audio;
	public Sprite S_700;
	public Sprite S_600;
	public Sprite S_400;
	public Sprite S_200;
	public Sprite S_0;
	public Sprite S_A300;
	public Sprite S_800;
	public AudioClip Au_Coin;
	public AudioClip Au_Diamon;
	public AudioClip Au_Rock;

	//metal
	public Sprite _vang;
	public Sprite _dong;
	public Sprite _bac;
	public Sprite _NoMetal;
	public Image _MetalTarget;
	public GameObject _Metal;

	//item
	public AudioClip Au_ItemClock;
	public AudioClip Au_ItemPower;
	public GameObject _VuNo;
	public AudioClip Au_VuNo;
	public GameObject _UnlockClock;
	public GameObject _UnlockPower;
	public GameObject _UnlockBoom;
	
	public GameObject _TextClockGo;
	public GameObject _TextPowerGo;
	public GameObject _TextBoomGo;

	public Text _TextClock;
	public Text _TextPower;
	public Text _TextBoom;
	/// <summary>
	/// Remaining cooldown of each used power-up.
	/// </summary>
	float _TimeLifeClock = 10;
	float _TimeLifePower = 15;
	float _TimeLifeBoom = 20;
	bool _UseClock= true;
	bool _UsePower= true ;
	bool _UseBoom = true;

	/// <summary>
	/// Cooldown length reloaded into the matching _TimeLife field when a cooldown ends; each use
	/// lengthens it.
	/// </summary>
	float _timeClock = 10;
	float _timePower = 15;
	float _timeBoom = 20;
	public int _FontItem;

	// Use this for initialization
	void Start () {
		_TimeText.text = "00 : 60";
		_startText.GetComponent<Text>().fontSize = Screen.width/10;
		_MedalWinImage = GameObject.Find ("MedalWin").GetComponent<Image> ();
		_MetalWin.SetActive (false);
		ButtonMenuCode.CountStar = true;
		_Thunder.SetActive (false);
		_Fire.SetActive (false);
		_VuNo.SetActive (false);
		_Score = 0;
		Arrower = GameObject.Find ("Arrow");
		_ToaDoGoc = Arrower.transform.position;

		go_dich = GameObject.Find ("GO_Dich");

		_ThoiGianQuayVe = _ThoiGianQuayVeDC;

		ScoreF.SetActive (false);
		TargetF.SetActive (false);
		_ScoreBoardGO.SetActive (false);
		_UseClock = true;
		_UsePower = true;
		_UseBoom = true;
		GameObject _MapLevel = GameObject.Find ("MapLevel");

		if (LevelMana._NumOfLevels + 1 < 50) {
			// Integer Random.Range excludes its maximum, so one of maps 1 to 5 is loaded.
			Sprite _MapSprite = Resources.Load ("Level01/Map0"+Mathf.CeilToInt( Random.Range(1,6)),typeof(Sprite)) as Sprite;
			Debug.Log(_MapSprite.name);
			_MapLevel.GetComponent<SpriteRenderer>().sprite = _MapSprite;
			Debug.Log ("Lala  " + (LevelMana._NumOfLevels+1));
		}
		_TarGetScore.text = GoldControl._TargetDong.ToString ();
		Ham_Avata ();
		_avata.Play ("GP_Ava");
	}
	void FixedUpdate(){
		 _start  -=Time.deltaTime;
		Debug.Log ("time: "+ _start);
		if (_start > 1) {
			// With _start at 2.4 this shows "02".
			_startText.GetComponent<Text>().text = "0"+((int)_start).ToString ();
		} else if( _start > 0 && _start <=1) {
			_startText.GetComponent<Text>().text = ("Let's Go !");
		} else {
			Destroy(_startText);
		}
		if (_start < 0) {
			// Holding _start at -1 keeps the gameplay branch running on every later step.
			_start =-1;
				Ham_Input();
				Ham_QuayQuanhTruc ();
				Ham_SoiDay ();
				// Uses this object's transform, not Arrower, to decide when the catch popups are
				// hidden.
				if (transform.position == _ToaDoGoc) {
					Ham_Hide ();
				}
				_ScoreText.text = "$ " + _Score.ToString ();
	
				time -= Time.deltaTime;
				// Ceil rounds up, so 59.3 seconds shows "00 : 60".
				_TimeText.text = "00 : " + Mathf.Ceil (time);
				TextScoreF.text = "Score: " + _Score.ToString ()+" $";
				TextTargetF.text = "Target: "+ GoldControl._TargetVang.ToString () + " $";
				// Time out below bronze shows fire and loses after 1 s; time out at or above
				// bronze wins; reaching gold wins early.
				if (time <= 0 && _Score < GoldControl._TargetDong) {
					Arrower.SetActive (false);
					_Fire.SetActive (true);
					Invoke ("Ham_Lose", 1);
				}else if (time <= 0 && _Score >= GoldControl._TargetDong) {
					time = 0;
					Invoke ("Ham_Win", 1);
				}else if (_Score >= GoldControl._TargetVang) {
					time = 0;
					Invoke ("Ham_Win", 1);
				}
				Ham_ControlItem ();
			}
		Debug.Log (" _Speed: " + _Speed);
	}
	void Ham_Lose(){
		_lose = true;
		if (_lose == true) {
			ScoreF.SetActive (true);
			TargetF.SetActive (true);
			time = 0;
			// A zero time scale stops FixedUpdate, so the round stops advancing.
			Time.timeScale = 0;
			LoseScreen.SetActive (true);
			BackBG.SetActive (true);
		}
	}
	void Ham_Win(){
		_MetalWin.SetActive (true);
		ScoreF.SetActive (true);
		TargetF.SetActive (true);
		audio.PlayOneShot (Au_Win);
		time = 0;
		_win = true;
		Time.timeScale = 0;
		WinScreen.SetActive(true);
		BackBG.SetActive (true);
	}
	void Ham_Hide(){
		Gold600.SetActive(false);
		Gold400.SetActive(false);
		Gold200.SetActive(false);
		Rock100.SetActive(false);
		Rock50.SetActive(false);
		Diamond700.SetActive(false);
		Boom.SetActive(false);
		Posion300.SetActive(false);
		Fish800.SetActive (false);
	}
	/// <summary>
	/// Away from the start point _Speed is zeroed, so the arrow keeps its aim while moving.
	/// </summary>
	void Ham_QuayQuanhTruc(){
		Arrower.transform.Rotate (new Vector3 (0, 0, _Speed) * Time.deltaTime);
		if (Arrower.transform.position == _ToaDoGoc ) {
			// A three-degree window is matched because each step turns by _Speed times the step
			// length (1.4 degrees at 70 per second and a 0.02 s step), which can skip the exact
			// limit; with _GocGioiHan 70 the swing reverses at rounded angles 70 to 72 or 288 to
			// 290.
			if (Mathf.RoundToInt(Arrower.transform.eulerAngles.z) == _GocGioiHan ||
			   Mathf.RoundToInt(Arrower.transform.eulerAngles.z) == _GocGioiHan +1 ||
			   Mathf.RoundToInt(Arrower.transform.eulerAngles.z) == _GocGioiHan +2) {
				_Speed = -_Speed;
			} else if (Mathf.RoundToInt(Arrower.transform.eulerAngles.z) == (360-_GocGioiHan)||
			          Mathf.RoundToInt(Arrower.transform.eulerAngles.z) == (360-_GocGioiHan)-1||
			          Mathf.RoundToInt(Arrower.transform.eulerAngles.z) == (360-_GocGioiHan)-2) {
				_Speed = -_Speed;
			}
			_SaveSpeed = _Speed;
		} else {
			_Speed = 0;
		}
	}
	void Ham_Input(){
		Vector3 _position = Input.mousePosition;
		// Clicks count only below Screen.height / 1.35; on a 1080 pixel tall screen, below 800.
		if (_position.y < Screen.height/1.35f) {
			if (Input.GetButton ("Fire1")){
				// GetButton stays true while held, but the countdown falls below full on that same
				// step, so a held button toggles only once per launch.
				if (_ThoiGianQuayVe == _ThoiGianQuayVeDC) {
					audio.PlayOneShot (Au_Water);
					_ChoPhepDiChuyen = !_ChoPhepDiChuyen;
				}
			}
		}


		if (_ChoPhepDiChuyen == true) {
			_SpeedMove = _SaveSpeedMove;
			_ThoiGianQuayVe -= Time.deltaTime;
			if (_ThoiGianQuayVe > 0) {
				// The first moving step still uses the previous _SaveSpeedMove; extension then
				// runs at 8 units per second.
				_SaveSpeedMove = 8;
				Arrower.transform.position = Vector3.MoveTowards (Arrower.transform.position, go_dich.transform.position, _SpeedMove * Time.deltaTime); 
			} else if (_ThoiGianQuayVe < 0) {
				// A negative distance makes MoveTowards move away from the target, so the arrow
				// retracts at 1.5 times the item's speed: _SaveSpeedMove 2 gives 3 units per
				// second.
				Arrower.transform.position = Vector3.MoveTowards (Arrower.transform.position, go_dich.transform.position, -_SpeedMove*1.5f * Time.deltaTime); 
				// Arrival is judged by height alone; snapping to the exact start point then
				// reenables swinging and clicking.
				if (Arrower.transform.position.y >= _ToaDoGoc.y) {
					Arrower.transform.position = _ToaDoGoc;
					_SpeedMove = 0;
					_ChoPhepDiChuyen = false;
					_Speed = _SaveSpeed;
					// With no saved swing speed, falls back to 70 degrees per second.
					if (_Speed == 0) {
						_Speed = 70;	
					}
					_ThoiGianQuayVe = _ThoiGianQuayVeDC;
					// Only these values are scored, and the clamp stops a -300 potion from pushing
					// the score below zero.
					if (_scoreItems == 700 || 
					    _scoreItems == 600 || 
					    _scoreItems == 400 ||
					    _scoreItems == 200 ||
					    _scoreItems == -300 ||
					    _scoreItems == 800){
						

						_Score += _scoreItems;
						if(_Score <0)
							_Score = 0;
						// Must run before _scoreItems is cleared below, since it reads that value.
						Ham_ScoreBoard ();
						Debug.Log ("Bang " + _scoreItems);
					}else if (_scoreItems == 0) {
						// Value 0 covers rocks and an empty haul; the popup shows only at
						// pull-back speed 1.3 or 1, so an empty return at 8 or a TNT return at 13
						// shows none.
						if(_SaveSpeedMove ==1.3f || _SaveSpeedMove ==1f)
						Ham_ScoreBoard ();
					}else if( _scoreItems <=-510){
						_lose = true;
					}

					_scoreItems = 0;
					Ham_Medal(_Score);
				}
			}
		}
		// Once set, _lose stays set: the explosion sound plays on the first step only, the arrow
		// stays still and the score drains.
		if (_lose == true) {
			if(_audio == false){
				audio.PlayOneShot (Au_VuNo);
				_audio = true;
			}
			_Fire.SetActive (true);
			_ChoPhepDiChuyen = false;
			// CeilToInt of a positive step length is 1, so the score drops 15 per step (750 per
			// second at a 0.02 s step); zeroing time lets the time-out check end the round.
			_Score -= 15*Mathf.CeilToInt (Time.deltaTime);
			if(_Score < 0 || time <= 0){
				_Score = 0;
				time = 0;
			}
		} 
	}
	void Ham_SoiDay(){
		_Line.SetVertexCount (2);
		_Line.SetPosition (0, _ToaDoGoc);
		_Line.SetPosition (1, Arrower.transform.position);
		_Line.SetWidth (0.05f, 0.05f);

	}
	/// <summary>
	/// Each recognized clone name shows its popup object and sets the pull-back speed and the value
	/// to apply on return.
	/// </summary>
	void OnTriggerEnter(Collider other){
		if (other.name == "Diamond(Clone)") {
				Diamond700.SetActive(true);
				_SaveSpeedMove = SpeedDiamond;
			_scoreItems = 700;
			}
		if (other.name == "Boom(Clone)") {
				Boom.SetActive (true);
				_SaveSpeedMove = SpeedBoom ;
			_scoreItems = -510;
			}
		if (other.name == "Gocl600(Clone)") {
				Gold600.SetActive (true);
				_SaveSpeedMove = Speed600;
			_scoreItems = 600;
			}
		if (other.name =="Gold400(Clone)") {
				Gold400.SetActive(true);
				_SaveSpeedMove = Speed400;
			_scoreItems = 400;
			}
		if (other.name =="Gold200(Clone)") {
				Gold200.SetActive(true);
				_SaveSpeedMove = Speed200;
			_scoreItems = 200;
			}
		if (other.name =="Rock100(Clone)") {
				Rock100.SetActive(true);
				_SaveSpeedMove = Speed100;
			_scoreItems = 0;
			}
		if (other.name =="Rock50(Clone)") {
				Rock50.SetActive(true);
				_SaveSpeedMove = Speed50;
			_scoreItems = 0;
			}
		if (other.name == "PosionItem(Clone)") {
			Posion300.SetActive (true);
			_SaveSpeedMove = SpeedPosion;
			_scoreItems = -300;
		}
		if(other.name == "Fish(Clone)"){
			// The fish counts only while extending; during pull-back it passes by.
			if(_ThoiGianQuayVe > 0){
			Fish800.SetActive(true);
			_SaveSpeedMove = SpeesFish;
			_scoreItems = 800;
			}
		}

		// Walls start the pull-back without being destroyed; any other contact while extending is
		// destroyed and starts it too, so only the first object hit is removed.
		if (other.name == "Left" || other.name == "Right") {
			_ThoiGianQuayVe = -1;
		} else if (_ThoiGianQuayVe > 0) {
			Destroy (other.gameObject);
			_ThoiGianQuayVe = -1;
		}
	}
	void Ham_ScoreBoard(){
		_ScoreBoardGO.SetActive(true);
		// GameObject.Find skips inactive objects, so the board is activated first.
		Image ScoreBoard = GameObject.Find("ScoreBoard").GetComponent<Image>();
		if (_scoreItems == 700 ) {
			ScoreBoard.sprite = S_700;
			audio.PlayOneShot(Au_Diamon);
		}
		if (_scoreItems == 600 ) {
			ScoreBoard.sprite = S_600;
			audio.PlayOneShot(Au_Coin);
		}
		if (_scoreItems == 400){
			ScoreBoard.sprite = S_400;
			audio.PlayOneShot(Au_Coin);
		}
		if (_scoreItems == 200){
			ScoreBoard.sprite = S_200;
			audio.PlayOneShot(Au_Coin);
		}
		if (_scoreItems == 0) {
			ScoreBoard.sprite = S_0;
			audio.PlayOneShot(Au_Rock);
		}
		if (_scoreItems == 0) {
			ScoreBoard.sprite = S_0;
			audio.PlayOneShot(Au_Rock);
		}
		if (_scoreItems == -300) {
			ScoreBoard.sprite = S_A300;
			audio.PlayOneShot(Au_Rock);
		}
		if (_scoreItems == 800) {
			ScoreBoard.sprite = S_800;
			audio.PlayOneShot(Au_Diamon);
		}
		Invoke("Ham_AnScore",1);
	}
	void Ham_AnScore(){
		_ScoreBoardGO.SetActive(false);
	}
	/// <summary>
	/// With example targets 500, 1000 and 1500, a score of 700 shows bronze and the text "1000 $";
	/// at gold the text shows the score, and below bronze it is left as is.
	/// </summary>
	void Ham_Medal (float _Score1){
		if (_Score1 >= GoldControl._TargetDong && _Score1 < GoldControl._TargetBac) {
			_MetalTarget.sprite = _dong;
			_MedalWinImage.sprite = _dong;
			_TarGetScore.text = GoldControl._TargetBac.ToString () + " $";
		}else if (_Score1 >= GoldControl._TargetBac && _Score1 <GoldControl._TargetVang) {
			_MetalTarget.sprite = _bac;
			_MedalWinImage.sprite = _bac;
			_TarGetScore.text = GoldControl._TargetVang.ToString () + " $";
		}else if (_Score1 >= GoldControl._TargetVang) {
			_MetalTarget.sprite = _vang;
			_MedalWinImage.sprite = _vang;
			_TarGetScore.text = _Score.ToString ()+ " $";
		}else if(_Score1 <GoldControl._TargetDong){
			_MetalTarget.sprite = _NoMetal;
			_MedalWinImage.sprite = _NoMetal;
		}
	}

	/// <summary>
	/// The avatar animation plays on every press; when available, the clock adds 10 s and lengthens
	/// each later cooldown by 15 s, so cooldowns run 10, 25, then 40 s.
	/// </summary>
	public void Ham_ItemClock() {
		Ham_Avata ();
		_avata.Play ("GP_Ava");
		if (_UseClock == true) {
			_timeClock +=15f;
			audio.PlayOneShot (Au_ItemClock);
			time += 10;
			_UseClock = false;			
		}

			
	}
	public void Ham_ItemPower(){
		// Acts only while the arrow is away and pulling back; the thunder shows on each such
		// press, but only an available power sets speed 13 (19.5 units per second with the 1.5
		// factor) and adds 10 s to later cooldowns.
		if ( Arrower.transform.position != _ToaDoGoc && _ThoiGianQuayVe < 0) {
			_Thunder.SetActive (true);
			Invoke("Ham_HuyThunder",1);
			Ham_Avata ();
			_avata.Play ("GP_Ava");
			if (_UsePower == true) {
			_timePower +=10f;
			audio.PlayOneShot (Au_ItemPower);
				_SaveSpeedMove = 13f;
				_UsePower = false;
			}
		}
	}
	void Ham_HuyThunder(){
		_Thunder.SetActive (false);
	}
	public void Ham_ItemTnt(){
		if (_UseBoom == true) {
						// Added on each press while available, even when the arrow is not pulling
						// back.
						_timeBoom += 10f;
			if(_ThoiGianQuayVe < 0){
				Ham_Avata ();
				_avata.Play ("GP_Ava");
				// Drops the catch: value 0 and speed 13 also keep the empty return from showing a
				// rock popup.
				_scoreItems = 0;
				_SaveSpeedMove = 13f;
				Gold600.SetActive(false);
				Gold400.SetActive(false);
				Gold200.SetActive(false);
				Rock100.SetActive(false);
				Rock50.SetActive(false);
				Diamond700.SetActive(false);
				Boom.SetActive(false);
				Posion300.SetActive(false);
				Fish800.SetActive (false);
				audio.PlayOneShot (Au_VuNo);

				_VuNo.SetActive (true);
				_VuNo.transform.position = Arrower.transform.position; 
				Invoke ("Ham_HuyVuNo", 1);
				_UseBoom = false;
			}
				
		}
	}

	void Ham_HuyVuNo(){
		_VuNo.SetActive (false);
	}
	void Ham_ControlItem(){
		// Integer division, so 1080 / 20 gives 54; _FontItem must be nonzero.
		_TextClock.fontSize = Screen.width / _FontItem;
		_TextPower.fontSize = Screen.width / _FontItem;
		_TextBoom.fontSize = Screen.width / _FontItem;
		if (_UseClock == false) {
			_UnlockClock.SetActive (true);
			_TextClockGo.SetActive (true);
			_TimeLifeClock -= Time.deltaTime;
			_TextClock.text = (Mathf.CeilToInt (_TimeLifeClock).ToString ());
			// Once the remaining time passes zero it is reloaded from _timeClock and the item is
			// available again; the other two items work the same way.
			if (_TimeLifeClock < 0) {
				_TimeLifeClock = _timeClock;		
				_UseClock = true;
			}
		} else {
			_UnlockClock.SetActive (false);
			_TextClockGo.SetActive (false);
		}

		if (_UsePower == false) {
			_UnlockPower.SetActive (true);
			_TextPowerGo.SetActive (true);
			_TimeLifePower -= Time.deltaTime;
			_TextPower.text = (Mathf.CeilToInt (_TimeLifePower).ToString ());
			if (_TimeLifePower < 0) {
				_TimeLifePower = _timePower;		
				_UsePower = true;
			}
		} else {
			_UnlockPower.SetActive (false);
			_TextPowerGo.SetActive (false);
		}

		if (_UseBoom == false) {
			_UnlockBoom.SetActive (true);
			_TextBoomGo.SetActive (true);
			_TimeLifeBoom -= Time.deltaTime;
			_TextBoom.text = (Mathf.CeilToInt (_TimeLifeBoom).ToString ());
			if (_TimeLifeBoom < 0) {
				_TimeLifeBoom = _timeBoom;		
				_UseBoom = true;
			}
		} else {
			_UnlockBoom.SetActive (false);
			_TextBoomGo.SetActive (false);
		}

	}

	void Ham_Avata(){
		SpriteRenderer Avata = GameObject.Find ("Avata").GetComponent<SpriteRenderer> ();
		// Integer Random.Range excludes 8, so avatars 1 to 7 are loaded from an object that must
		// be named "Avata".
		Avata.sprite = Resources.Load ("Level01/Ava"+(Mathf.CeilToInt(Random.Range(1,8))),typeof(Sprite)) as Sprite;
	}

}
