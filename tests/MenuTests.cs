/*
 * Checks the splash screen and the main menu: its scene buttons, the sound toggle, the info panel,
 * the links and rotating banner, and the tutorial pages, judging from what show and the printed
 * open lines report.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void SplashFillsTheScreenThenTheMenuComesAfterThreeSeconds()
	{
		// The splash image is as tall as the screen, which is 480 in this stub.
		Assert.Equal(Screen.height, GameObject.Find("Logo").GetComponent<Image>().rectTransform.sizeDelta.y);
		Assert.Contains("scene: Logo", Run("wait 2.9; show"));
		Assert.Contains("scene: MainMenu", Run("wait 0.1; show"));
	}

	[Fact]
	public void MenuButtonsGoToTheMapAndTheTutorialAndExitEndsTheProgram()
	{
		Assert.Contains("scene: Mapping", Run("wait 3; press Play; show"));
		Assert.Contains("scene: Tut", Run("press Back; press Tutorial; show"));
		// Exit ends the program, so show prints nothing.
		Assert.Equal("", Run("press Back; press Exit; show"));
		Assert.True(Engine.quit);
	}

	[Fact]
	public void VolumeButtonTurnsTheSoundOffAndOn()
	{
		Assert.Contains("Volume S_Off", Run("wait 3; press Volume; show"));
		Assert.Equal(0, AudioListener.volume);
		Assert.Contains("Volume S_On", Run("press Volume; show"));
		Assert.Equal(1, AudioListener.volume);
		// The sound setting survives going to the map and back.
		Assert.Contains("Volume S_Off", Run("press Volume; press Play; press Back; show"));
		Assert.Equal(0, AudioListener.volume);
	}

	[Fact]
	public void InfoPanelShowsAndHidesAndPausesTime()
	{
		Assert.Contains("IBackGround Info", Run("wait 3; press Info; show"));
		Assert.Equal(0, Time.timeScale);
		Assert.DoesNotContain("IBackGround", Run("press CloseInfo; show"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void LinksOpenAndTheBannerChangesPictureAndLink()
	{
		Assert.Contains("open https://play.google.com/store/apps/details?id=com.example.goldofluffy", Run("wait 3; press Rate"));
		Assert.Contains("open https://play.google.com/store/apps/developer?id=Example+Games", Run("press Developer"));
		var links = new[] { "goldrush", "fishing", "diamonds" };
		var seen = Enumerable.Range(0, 10).Select(_ =>
		{
			var banner = GameObject.Find("Banner").GetComponent<Image>().sprite.name;
			// The sprite name's last digit, 1 to 3, picks the expected link, so a name ending in 2
			// expects fishing; after 5 seconds the banner may show another picture.
			Assert.EndsWith("id=com.example." + links[banner[^1] - '1'] + "\n", Run("press Banner; wait 5"));
			return banner;
		}).Distinct();
		// Ten looks must find at least two different pictures.
		Assert.True(seen.Count() > 1);
	}

	[Fact]
	public void TutorialPagesGoBackToTheMenuAndOnToTheMap()
	{
		Assert.Contains("Background HD1", Run("wait 3; press Tutorial; show"));
		Assert.Contains("scene: MainMenu", Run("press Back; show"));
		Assert.Contains("Background HD2", Run("press Tutorial; press Next; show"));
		Assert.Contains("scene: Mapping", Run("press Next; show"));
	}
}
