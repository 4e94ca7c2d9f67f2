/*
 * Loads the target screen at levels 0, 10 and 11, then checks that each item count falls in its
 * range and that the targets come from the total value of gold, diamonds and fish.
 */
using System;
using UnityEngine;
using Xunit;

public class GoldControlTests : Play
{
	// The most of each kind: bombs, rocks 50 and 100, gold 200, 400 and 600, diamonds, poison, fish.
	[Theory]
	[InlineData(0, new[] { 0, 0, 0, 10, 5, 0, 0, 0, 0 })]
	[InlineData(10, new[] { 0, 0, 0, 0, 0, 0, 0, 0, 10 })]
	[InlineData(11, new[] { 5, 5, 0, 5, 0, 5, 5, 5, 5 })]
	public void LevelGetsItsItemCountsAndTargets(int level, int[] most)
	{
		LevelMana._NumOfLevels = level;
		Application.LoadLevel("Target");
		Engine.Frame();
		int[] counts = { GoldControl._MaxBoom, GoldControl._Max50, GoldControl._Max100, GoldControl._Max200, GoldControl._Max400,
			GoldControl._Max600, GoldControl._Max700, GoldControl._MaxPosion300, GoldControl._MaxFish800 };
		for (int kind = 0; kind < 9; kind++)
		{
			// Rocks and diamonds (1, 2 and 6) need at least one each, so a most of 0 allows 0 or
			// 1.
			var least = kind == 1 || kind == 2 || kind == 6 ? 1 : 0;
			Assert.InRange(counts[kind], Math.Min(least, most[kind]), Math.Max(least, most[kind]));
		}
		float total = counts[3] * 200 + counts[4] * 400 + counts[5] * 600 + counts[6] * 700 + counts[8] * 800;
		Assert.Equal(total, GoldControl._TargetTotal);
		// E.g. a total of 4000 gives 2353 here and 3077 next.
		Assert.Equal(Math.Ceiling(total / 1.7f), GoldControl._TargetDong);
		Assert.Equal(Math.Ceiling(total / 1.3f), GoldControl._TargetBac);
		Assert.Equal(total, GoldControl._TargetVang);
	}
}
