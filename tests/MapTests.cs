/*
 * Checks progress on the level map: the medal and stars that a beaten level records, that a lost
 * game keeps the old record, the return to level 1 after level 165, reset in the options, and the
 * target screen shown before play. Game() enters play, fixes the targets at 1000, 1300 and 1700,
 * and leaves through the pause screen's Map button with a set score, so that score alone decides
 * the medal.
 */
using UnityEngine;
using Xunit;

public class MapTests : Play
{
	// A game of level 1 with these targets, left by the pause screen's Map button with this score.
	static string Game(float score)
	{
		Run("press Play; click");
		GoldControl._TargetDong = 1000;
		GoldControl._TargetBac = 1300;
		GoldControl._TargetVang = 1700;
		ArrowControl._Score = score;
		return Run("press Pause; press Map; show");
	}

	[Fact]
	public void FirstVisitShowsLevelOneAsNextAndNoStars()
	{
		var map = Run("wait 3; press Play; show");
		Assert.Contains("images: Image1 MapBackground, 1 NextLevel\n", map);
		Assert.Contains("texts: Your stars:  0 / 0 Stars \n", map);
		Assert.Contains("scene: MainMenu", Run("press Back; show"));
	}

	[Theory]
	[InlineData(1700, "vang", 3)]
	[InlineData(1300, "bac", 2)]
	[InlineData(1000, "dong", 1)]
	public void LevelBeatenIsRecordedWithItsMedalAndStars(float score, string medal, int stars)
	{
		Run("wait 3; press Play");
		var map = Game(score);
		// Scores of 1700, 1300 and 1000 meet the third, second and first targets, giving 3, 2 and
		// 1 stars, and level 2 becomes next.
		Assert.Contains("texts: 1 | Your stars:  " + stars + " / 3 Stars \n", map);
		Assert.Contains("1 " + medal + ", 2 NextLevel", map);
		Assert.Equal(1, PlayerPrefs.GetInt("Unlock"));
	}

	[Fact]
	public void LostGameRecordsNothingAndAddsNoStars()
	{
		Run("wait 3; press Play");
		Game(1700);
		// Losing a replay of level 1 with 0 after a 1700 win leaves its 3 stars and medal.
		var map = Game(0);
		Assert.Contains("Your stars:  3 / 3 Stars", map);
		Assert.Contains("1 vang, 2 NextLevel", map);
	}

	[Fact]
	public void AfterLevel165ProgressStartsOver()
	{
		// With Unlock at 164 and ii at 165, a win shows levels 164 and 165 with medals, and the
		// next visit starts over at level 1 with no stars.
		PlayerPrefs.SetInt("Unlock", 164);
		PlayerPrefs.SetInt("ii", 165);
		Run("wait 3; press Play");
		Assert.Contains("164 vang, 165 vang", Game(1700));
		var map = Run("press Back; press Play; show");
		Assert.Contains("1 NextLevel", map);
		Assert.Contains("Your stars:  0 / 0 Stars", map);
	}

	[Fact]
	public void OptionsOpenAndCloseAndResetWipesProgress()
	{
		Run("wait 3; press Play");
		Game(1700);
		Assert.Contains("Option Option, IBackGround Shade", Run("press Option; show"));
		Assert.DoesNotContain("Option Option", Run("press CloseOption; show"));
		var map = Run("press Option; press Reset; show");
		Assert.Contains("1 NextLevel", map);
		Assert.Contains("Your stars:  0 / 0 Stars", map);
		Assert.Equal(0, PlayerPrefs.GetFloat("Score1"));
	}

	[Fact]
	public void TargetShowsTheLevelItsGoldTargetAndTheTotalScoreThenThePlay()
	{
		var target = Run("wait 3; press Play; press Play; show");
		Assert.Contains("texts: Level 1 | " + GoldControl._TargetVang + " $ | Total score: 0 $\n", target);
		Assert.Contains("scene: GamePlay", Run("click; show"));
		Game(1700);
		var next = Run("press Play; show");
		Assert.Contains("texts: Level 2 | " + GoldControl._TargetVang + " $ | Total score: 1700 $\n", next);
		Assert.Contains("scene: Target", Run("wait 1.9; show"));
		Assert.Contains("scene: GamePlay", Run("wait 0.1; show"));
	}
}
