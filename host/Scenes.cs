// The game's scenes, built in code as the Unity player loads them: the objects that the scripts look up by name,
// their inspector values, and the buttons wired to the scripts' handlers.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// The child is attached through its transform right after creation, so it is hidden when the
	/// parent is hidden.
	/// </summary>
	static GameObject Go(string name, GameObject parent = null)
	{
		var g = new GameObject(name);
		if (parent != null)
			g.transform.parent = parent.transform;
		return g;
	}

	static T Add<T>(string name, GameObject parent = null) where T : Component, new() => Go(name, parent).AddComponent<T>();

	/// <summary>
	/// A sprite here carries nothing but a name, which show prints under images.
	/// </summary>
	static Sprite Art(string name) => new Sprite { name = name };

	/// <summary>
	/// Passing active false makes a hidden picture. Show skips it, and Engine gives its scripts no
	/// Start or Update until something activates it.
	/// </summary>
	static GameObject Picture(string name, string sprite, GameObject parent = null, bool active = true)
	{
		var image = Add<Image>(name, parent);
		image.sprite = Art(sprite);
		image.gameObject.SetActive(active);
		return image.gameObject;
	}

	/// <summary>
	/// The handler is stored directly as the Button's onClick. The press command later passes it to
	/// Engine.Frame to run.
	/// </summary>
	static GameObject Button(string name, Action handler, GameObject parent = null)
	{
		var g = Go(name, parent);
		g.AddComponent<Button>().onClick = handler;
		return g;
	}

	public static void Logo()
	{
		var logo = Picture("Logo", "Logo");
		// LogoScreen is given the Image on its own object, the one Picture just created.
		logo.AddComponent<LogoScreen>().image = logo.GetComponent<Image>();
	}

	public static void MainMenu()
	{
		var menu = Go("Menu");
		var code = menu.AddComponent<ButtonMenuCode>();
		code.S_On = Art("S_On");
		code.S_Off = Art("S_Off");
		// The buttons are top-level objects found by name. Each one calls a handler of the single
		// ButtonMenuCode on Menu.
		Button("Play", code.Ham_GamePlay);
		Button("Tutorial", code.Ham_CallTut);
		Button("Exit", code.Ham_Exit);
		// Volume gets an Image of its own, and no sprite is set on it here.
		Button("Volume", code.Ham_OnOffVolume).AddComponent<Image>();
		Button("Info", code.Ham_CallInfo);
		// CloseInfo is a child of the IBackGround picture, so it is active only while that picture
		// is.
		Button("CloseInfo", code.Ham_QuitInfo, Picture("IBackGround", "Info"));
		Button("Rate", code.Ham_Url);
		var banner = menu.AddComponent<BannerCode>();
		// The three sprites and three links pair up by index. _numBanner is set to 3 to match both
		// arrays.
		banner._spriteBanner = new[] { Art("Banner1"), Art("Banner2"), Art("Banner3") };
		banner._stringLink = new[] { "https://play.google.com/store/apps/details?id=com.example.goldrush",
			"https://play.google.com/store/apps/details?id=com.example.fishing", "https://play.google.com/store/apps/details?id=com.example.diamonds" };
		banner._numBanner = 3;
		banner._seTtimeChange = 5;
		var bannerButton = Button("Banner", banner.Fun_ClickBanner);
		bannerButton.AddComponent<Image>();
		// The banner script is given the Button component of its own Banner object. Banner also
		// gets an Image with no sprite set.
		banner._ButtonBanner = bannerButton.GetComponent<Button>();
		Button("Developer", banner.Fun_Hameo);
	}

	public static void Tut()
	{
		// TutCode sits on the Background object, next to an Image.
		var tut = Add<Image>("Background").gameObject.AddComponent<TutCode>();
		Button("Back", tut.Ham_HdLeft);
		Button("Next", tut.Ham_HdRight);
	}

	public static void Mapping()
	{
		var map = Go("LevelMap");
		var levels = map.AddComponent<LevelMana>();
		var reset = map.AddComponent<TargetReset>();
		levels.vang = Art("vang");
		levels.bac = Art("bac");
		levels.dong = Art("dong");
		// Both next-level fields are given one shared sprite.
		levels._NextLevel = levels._NextLevelLevel = Art("NextLevel");
		levels._font = 40;
		Picture("Image1", "MapBackground");
		// This creates 165 level objects named "1" to "165". Each is an Image with a child Text
		// named "Number", so every child has the same name.
		for (int level = 1; level <= 165; level++)
			Add<Text>("Number", Add<Image>(level.ToString()).gameObject);
		levels.NumStar = Add<Text>("NumStar");
		Button("Play", levels.Ham_LoadLevel);
		Button("Back", levels.Ham_BackSelectMob);
		var option = Picture("Option", "Option");
		Picture("IBackGround", "Shade");
		Button("Option", reset.Ham_CallOption);
		// CloseOption and Reset are children of the Option picture. Deactivating Option hides both
		// and removes them from press.
		Button("CloseOption", reset.Ham_CloseOption, option);
		// Reset calls LevelMana's handler first and TargetReset's second, in that order, on every
		// press.
		Button("Reset", () => { levels.Ham_NumOfLevel(); reset.Ham_Reset(); }, option);
	}

	public static void Target()
	{
		var target = Go("Target");
		// GoldControl, TargetScore and TargetTimer all share the one Target object. The three
		// score Texts are separate top-level objects.
		target.AddComponent<GoldControl>();
		var score = target.AddComponent<TargetScore>();
		score._TargetScoreTarget = Add<Text>("Level");
		score._TargetScore = Add<Text>("TargetScore");
		score._TotalScoreText = Add<Text>("TotalScore");
		score._font = 12;
		target.AddComponent<TargetTimer>();
	}

	static GameObject Item(string name)
	{
		var item = Picture(name, name);
		item.AddComponent<Collider>();
		// The item is taken back out of Engine.Objects. Engine then neither runs its scripts nor
		// tests its collider, and show does not list it.
		Engine.Objects.Remove(item);
		return item;
	}

	public static void GamePlay()
	{
		Add<SpriteRenderer>("MapLevel");
		var avata = Add<SpriteRenderer>("Avata").gameObject.AddComponent<Animation>();

		var arrow = Picture("Arrow", "Hook");
		arrow.transform.position = new Vector3(0, 3, 0);
		// The hook's collider is 0.5 by 0.5, centred at (0, 3).
		arrow.AddComponent<Collider>().size = new Vector3(0.5f, 0.5f, 1);
		arrow.AddComponent<AudioSource>();
		// GO_Dich is parented to the arrow and then placed at (0, 2), one unit below the arrow's
		// position.
		Go("GO_Dich", arrow).transform.position = new Vector3(0, 2, 0);
		var hook = arrow.AddComponent<ArrowControl>();
		hook._Line = arrow.AddComponent<LineRenderer>();
		hook._Speed = 70;
		hook._GocGioiHan = 70;
		hook._ThoiGianQuayVeDC = 1.2f;
		hook._SaveSpeedMove = 8;
		// The caught-item pictures start hidden as children of the arrow. Each is named like its
		// item and is set apart from the Item templates below.
		hook.Gold600 = Picture("Gold600", "Gold600", arrow, false);
		hook.Gold400 = Picture("Gold400", "Gold400", arrow, false);
		hook.Gold200 = Picture("Gold200", "Gold200", arrow, false);
		hook.Rock50 = Picture("Rock50", "Rock50", arrow, false);
		hook.Rock100 = Picture("Rock100", "Rock100", arrow, false);
		hook.Boom = Picture("Boom", "Boom", arrow, false);
		hook.Diamond700 = Picture("Diamond700", "Diamond", arrow, false);
		hook.Posion300 = Picture("Posion300", "PosionItem", arrow, false);
		hook.Fish800 = Picture("Fish800", "Fish", arrow, false);
		// Each value sits beside the caught-item picture it is named after, from Gold600 to
		// Fish800.
		hook.Speed600 = 2;
		hook.Speed400 = 3;
		hook.Speed200 = 5;
		hook.Speed50 = 1.3f;
		hook.Speed100 = 1;
		hook.SpeedBoom = 5;
		hook.SpeedDiamond = 6;
		hook.SpeedPosion = 5;
		hook.SpeesFish = 5;
		hook.time = 60;
		hook._FontItem = 20;
		foreach (var wall in new[] { Go("Left"), Go("Right") })
		{
			wall.transform.position = new Vector3(wall.name == "Left" ? -9 : 9, 0, 0);
			// The walls are 1 by 20 boxes at x = -9 and 9. Engine counts a touch when twice the
			// centre gap is below the summed sizes. With the 0.5-wide hook, it touches Left while
			// x is between -9.75 and -8.25.
			wall.AddComponent<Collider>().size = new Vector3(1, 20, 1);
		}

		var map = Go("Map").AddComponent<Map>();
		// These bounds give Map a box from x -6 to 6 and y -4 to 1.
		map.xMin = -6;
		map.Xmax = 6;
		map.yMin = -4;
		map.yMax = 1;
		map._diamond = Item("Diamond");
		map._boom = Item("Boom");
		map._Gold200 = Item("Gold200");
		map._Gold400 = Item("Gold400");
		map._Gold600 = Item("Gocl600");
		map._Rock100 = Item("Rock100");
		map._Rock50 = Item("Rock50");
		map._Posion = Item("PosionItem");
		map._Fish800 = Item("Fish");
		// FishMove and Animator are added to the Fish template after Item has taken it out of
		// Engine.Objects, so they get no frames while it stays out.
		var fish = map._Fish800.AddComponent<FishMove>();
		fish._Speed = 1.5f;
		fish._ani = map._Fish800.AddComponent<Animator>();

		var pause = Go("Pause").AddComponent<Pause>();
		// The Pause object is itself a button, wired to Ham_Pause0.
		pause.gameObject.AddComponent<Button>().onClick = pause.Ham_Pause0;
		pause._time = hook;
		hook._startText = Add<Text>("Start").gameObject;
		// The hook and the pause script are given the same Text for time, score and target, so
		// both write to one object.
		hook._TimeText = pause._TimeText = Add<Text>("Time");
		hook._ScoreText = pause._ScoreText = Add<Text>("Score");
		hook._TarGetScore = pause._ScoreTarget = Add<Text>("Target");
		pause.NumLevel = Add<Text>("Level");
		// The three font fields share the value 20.
		pause._FontSire = pause._FontSireF = pause._fontNumLevel = 20;
		hook._Metal = Picture("Medal", "NoMedal");
		hook._MetalTarget = hook._Metal.GetComponent<Image>();
		hook._vang = Art("vang");
		hook._bac = Art("bac");
		hook._dong = Art("dong");
		hook._NoMetal = Art("NoMedal");
		hook._ScoreBoardGO = Picture("ScoreBoard", "ScoreBoard");
		hook.S_700 = Art("S_700");
		hook.S_600 = Art("S_600");
		hook.S_400 = Art("S_400");
		hook.S_200 = Art("S_200");
		hook.S_0 = Art("S_0");
		hook.S_A300 = Art("S_A300");
		hook.S_800 = Art("S_800");
		hook._avata = avata;
		hook._Fire = Picture("Fire", "Fire");
		hook._Thunder = Picture("Thunder", "Thunder");
		hook._VuNo = Picture("VuNo", "Explosion");

		Button("Clock", hook.Ham_ItemClock);
		Button("Power", hook.Ham_ItemPower);
		Button("Tnt", hook.Ham_ItemTnt);
		// The three lock pictures start hidden, at the top level.
		hook._UnlockClock = Picture("ClockLock", "Lock", null, false);
		hook._UnlockPower = Picture("PowerLock", "Lock", null, false);
		hook._UnlockBoom = Picture("TntLock", "Lock", null, false);
		hook._TextClockGo = (hook._TextClock = Add<Text>("ClockTime")).gameObject;
		hook._TextPowerGo = (hook._TextPower = Add<Text>("PowerTime")).gameObject;
		hook._TextBoomGo = (hook._TextBoom = Add<Text>("TntTime")).gameObject;

		// PauseScreen, WinScreen, LoseScreen and BackBG are built active, because Picture's
		// default for active is true.
		pause.PauScreen1 = Picture("PauseScreen", "Paused");
		Button("Resume", pause.Ham_RePause0, pause.PauScreen1);
		Button("NextLevel", pause.Ham_NextLevel0, pause.PauScreen1);
		hook.WinScreen = pause.WinScreen = Picture("WinScreen", "Win");
		hook._MetalWin = Picture("MedalWin", "NoMedal");
		hook.LoseScreen = pause.LoseScreen = Picture("LoseScreen", "Lose");
		hook.BackBG = pause.BackBG = Picture("BackBG", "Shade");
		// Map, Replay and Menu are children of BackBG and are active only while it is.
		Button("Map", pause.Ham_GoMapping0, hook.BackBG);
		Button("Replay", pause.Ham_Reset0, hook.BackBG);
		Button("Menu", pause.Ham_Menu0, hook.BackBG);
		// ScoreF and TargetF each have one Text shared by the hook and the pause script. The hook
		// also keeps that Text's object.
		hook.ScoreF = (hook.TextScoreF = pause._ScoreTextF = Add<Text>("ScoreF")).gameObject;
		hook.TargetF = (hook.TextTargetF = pause._TargetTextF = Add<Text>("TargetF")).gameObject;
	}
}
