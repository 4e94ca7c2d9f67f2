/*
 * Plays level 1 through typed commands and checks the hook, item values, wins and losses, the
 * bomb, power-ups, the fish and the pause screen, judging from what show prints, the live objects
 * and the game's static fields. Game() gives each test a known start: the target screen, three
 * targets of its own, play, an emptied field and the countdown waited out. Place and Ahead then
 * put one item in the hook's path, and Shoot fires and runs frames until the hook is back.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class GameTests : Play
{
	// Level 1's game with targets 1000, 1300 and 1700, its field emptied, after the countdown.
	static ArrowControl Game()
	{
		Run("wait 3; press Play; press Play");
		// These are set before the click starts play, so the tests play against these targets
		// instead of the level's.
		GoldControl._TargetDong = 1000;
		GoldControl._TargetBac = 1300;
		GoldControl._TargetVang = 1700;
		Run("click");
		// Cloned objects are the level's items, so removing them leaves only what a test places.
		foreach (var item in Engine.Objects.FindAll(g => g.name.EndsWith("(Clone)")))
			Object.Destroy(item);
		Run("wait 3");
		return GameObject.Find("Arrow").GetComponent<ArrowControl>();
	}

	// Two units ahead of the hook, where it will meet the item when it is shot in the next frame.
	static Vector3 Ahead()
	{
		var hook = GameObject.Find("Arrow").transform.position;
		// Goes twice as far from the hook as GO_Dich; e.g. a hook at (0, 3) and GO_Dich at (0,
		// 2.5) give (0, 2).
		return hook + (GameObject.Find("GO_Dich").transform.position - hook) * 2;
	}

	static GameObject Place(string item, Vector3 at)
	{
		var map = GameObject.Find("Map").GetComponent<Map>();
		// First throws if no prefab has the name, so names must be spelled as in the prefabs, such
		// as Gocl600.
		var prefab = new[] { map._diamond, map._boom, map._Gold200, map._Gold400, map._Gold600, map._Rock100, map._Rock50, map._Posion, map._Fish800 }
			.First(p => p.name == item);
		return (GameObject)Object.Instantiate(prefab, at, Quaternion.identity);
	}

	// Shoots the hook, as it points just after the countdown, and waits until it is back.
	static string Shoot()
	{
		Run("click");
		// Runs frames while the hook is below y = 3, its resting height.
		while (GameObject.Find("Arrow").transform.position.y < 3)
			Engine.Frame();
		return Run("show");
	}

	[Fact]
	public void HookSwingsThenGrabsWhatItTouchesAndScoresIt()
	{
		Assert.Contains("texts: 02 | 00 : 60", Run("wait 3; press Play; press Play; click; show"));
		Assert.Contains("texts: Let's Go !", Run("wait 2; show; press Pause; press Menu"));
		Game();
		ArrowControl._Score = 500;
		var diamond = Place("Diamond", Ahead());
		var shown = Shoot();
		Assert.DoesNotContain(diamond, Engine.Objects);
		// 500 plus the diamond's 700 makes 1200, which is past the 1000 target, so 1300 is shown
		// as the next target and the first medal is set.
		Assert.Contains("$ 1200 | 1300 $ | Level 1", shown);
		Assert.Contains("Medal dong, ScoreBoard S_700", shown);
		var arrow = GameObject.Find("Arrow").transform;
		var angles = Enumerable.Range(0, 300).Select(_ =>
		{
			Engine.Frame();
			// Maps the 0 to 360 angle onto -180 to 180, so the swing reads as roughly -70 to 70
			// degrees.
			return (arrow.eulerAngles.z + 180) % 360 - 180;
		}).ToList();
		Assert.InRange(angles.Min(), -72, -68);
		Assert.InRange(angles.Max(), 68, 72);
	}

	/// <summary>
	/// Each row starts from 500, so the items are worth 600, 400, 200, 800 and -300, and both rocks
	/// are worth 0.
	/// </summary>
	[Theory]
	[InlineData("Gocl600", 1100, "S_600")]
	[InlineData("Gold400", 900, "S_400")]
	[InlineData("Gold200", 700, "S_200")]
	[InlineData("Fish", 1300, "S_800")]
	[InlineData("PosionItem", 200, "S_A300")]
	[InlineData("Rock50", 500, "S_0")]
	[InlineData("Rock100", 500, "S_0")]
	public void EachItemAddsItsValue(string item, float score, string board)
	{
		Game();
		ArrowControl._Score = 500;
		Place(item, Ahead());
		Assert.Contains("ScoreBoard " + board, Shoot());
		Assert.Equal(score, ArrowControl._Score);
	}

	[Theory]
	[InlineData(999, "LoseScreen Lose")]
	[InlineData(1000, "WinScreen Win")]
	public void ClockRunsOutToAWinFromBronzeOnAndALossBelow(float score, string screen)
	{
		var hook = Game();
		ArrowControl._Score = score;
		// With half a second left, waiting 1.6 seconds runs the clock out; 999 is the last score
		// below the 1000 target.
		hook.time = 0.5f;
		Assert.Contains(screen, Run("wait 1.6; show"));
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void GoldTargetReachedWinsAtOnce()
	{
		Game();
		ArrowControl._Score = 1000;
		Place("Diamond", Ahead());
		Shoot();
		// 1000 plus the diamond's 700 reaches the 1700 target, which wins without waiting for the
		// clock.
		var shown = Run("wait 1.1; show");
		Assert.Contains("WinScreen Win, MedalWin vang", shown);
		Assert.Contains("Score: 1700 $ | Target: 1700 $", shown);
	}

	[Fact]
	public void BombSetsTheFireDrainsTheScoreAndTheGameIsLost()
	{
		var hook = Game();
		ArrowControl._Score = 500;
		Place("Boom", Ahead());
		Assert.Contains("Fire Fire", Shoot());
		Run("wait 1");
		Assert.Equal(0, ArrowControl._Score);
		hook.time = 0;
		Assert.Contains("LoseScreen Lose", Run("wait 1.1; show"));
	}

	[Fact]
	public void PowerUpsAddTimeSpeedThePullAndBlowUpWhatIsHeldThenLockWithACountdown()
	{
		Game();
		var shown = Run("press Clock; wait 0.1; show");
		// Clock takes the time from 60 to 70 and shows 10 beside its lock, which is gone after
		// 10.1 more seconds.
		Assert.Contains("texts: 00 : 70 | $ 0 | 1000 | Level 1 | 10", shown);
		Assert.Contains("ClockLock Lock", shown);
		Assert.DoesNotContain("ClockLock", Run("wait 10.1; show"));

		Place("Rock100", Ahead());
		shown = Run("click; wait 0.3; press Power; wait 0.2; show");
		Assert.Contains("Thunder Thunder", shown);
		Assert.Contains("PowerLock Lock", shown);
		// Within 0.2 seconds of Power, the hook holding the rock is back at rest.
		Assert.Contains("Arrow (0.0, 3.0)", shown);

		Run("wait 1");
		Place("Rock100", Ahead());
		shown = Run("click; wait 0.3; press Tnt; show");
		Assert.Contains("VuNo Explosion", shown);
		Assert.DoesNotContain("Rock100", shown);
		Assert.Contains("TntLock Lock", Run("wait 0.2; show"));
	}

	[Fact]
	public void FishSwimsAndTurnsAtTheWalls()
	{
		Game();
		var fish = Place("Fish", new Vector3(7, -2, 0)).transform;
		Run("wait 0.6");
		var right = fish.position.x;
		Assert.True(right > 7.5f);
		Run("wait 1");
		Assert.True(fish.position.x < right);
		Assert.True(fish.GetComponent<Animator>().bools["_Right"]);
	}

	[Fact]
	public void FieldHoldsAsManyOfEachItemAsGoldControlSaysWithinItsBounds()
	{
		Run("wait 3; press Play; press Play");
		GoldControl._Max700 = 1;
		GoldControl._MaxBoom = 2;
		GoldControl._Max200 = 3;
		GoldControl._Max400 = 4;
		GoldControl._Max600 = 5;
		GoldControl._Max50 = 6;
		GoldControl._Max100 = 7;
		GoldControl._MaxPosion300 = 8;
		GoldControl._MaxFish800 = 9;
		Run("click");
		var items = Engine.Objects.FindAll(g => g.name.EndsWith("(Clone)"));
		string[] names = { "Diamond", "Boom", "Gold200", "Gold400", "Gocl600", "Rock50", "Rock100", "PosionItem", "Fish" };
		for (int kind = 0; kind < 9; kind++)
			Assert.Equal(kind + 1, items.Count(g => g.name == names[kind] + "(Clone)"));
		Assert.All(items, g => Assert.True(g.transform.position.x >= -6 && g.transform.position.x <= 6 && g.transform.position.y >= -4 && g.transform.position.y <= 1));
	}

	[Fact]
	public void PauseStopsTheClockAndItsButtonsEndReplayOrLeaveTheLevel()
	{
		Game();
		var paused = Run("press Pause; wait 2; show");
		Assert.Contains("buttons: Pause, Clock, Power, Tnt, Resume, NextLevel, Map, Replay, Menu\ntexts: 00 : 60 | $ 0 | 1000 | Level 1\n", paused);
		Assert.Contains("00 : 59", Run("press Resume; wait 1; show"));
		// NextLevel ends the game, and because a score of 0 is below the 1000 target, the game is
		// lost.
		Assert.Contains("LoseScreen Lose", Run("press Pause; press NextLevel; wait 1.1; show"));
		Assert.Contains("texts: 02 | 00 : 60 | 1000 | Level 1\n", Run("press Replay; show"));
		Assert.Contains("scene: MainMenu", Run("wait 3; press Pause; press Menu; show"));
		Assert.Equal(1, Time.timeScale);
	}
}
