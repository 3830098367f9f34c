/*
 * Tests the main menu: its start-up timing, the play button, the links and the ad calls. Sounds,
 * URL opens and ad SDK calls appear as lines in Printed, so cases count matching lines with Regex.
 */
using System.Text.RegularExpressions;
using GssAdSdk;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MainMenuTests : Game
{
	readonly MainMenuScript menu;

	public MainMenuTests() => menu = Scenes.MainMenu();

	[Fact]
	public void M1_StartMarksTheAnimationShowsPlayAfterTheLogoAndFlipsTheEyes()
	{
		Engine.Run(0);
		// Start asks for the level selection animation. The play button and eyes are hidden at 1 s
		// and shown at 2 s, with the logo settled near y 349.
		Assert.Equal(1, PlayerPrefs.GetInt("LevelSelectionButtonsAnim"));
		Image eyes = Find<Image>("Eyes");
		Engine.Run(1);
		Assert.False(Find<Image>("PlayButton").enabled);
		Assert.False(eyes.enabled);
		Engine.Run(1);
		Assert.True(Find<Image>("PlayButton").enabled);
		Assert.Equal(349, GameObject.Find("Logo").transform.localPosition.y, 1);
		Assert.True(eyes.enabled);
	}

	[Fact]
	public void M2_PlayLoadsCharacterSelectionAfterOneSecond()
	{
		Engine.Run(0);
		// The click prints the button sound and loads CharacterSelection only after a second.
		// SoundClip survives that load and Character does not.
		menu.playButtonClick();
		Engine.Run(0.9f);
		Assert.Equal("SplashScene", Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("CharacterSelection", Application.loadedLevelName);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Contains("Sound button", Printed);
		Assert.True(GameObject.Find("SoundClip"));
		Assert.False(GameObject.Find("Character"));
	}

	[Fact]
	public void M3_PrivacyMoreAppsAndRateOpenTheirAddresses()
	{
		Engine.Run(0);
		// Each link call opens its address, and exactly two of the three calls print the button
		// sound.
		menu.PrivacyClicked();
		menu.MoreApps();
		menu.RateApp();
		Engine.Run(0);
		Assert.Contains("OpenURL http://games.example/privacy.html", Printed);
		Assert.Contains("OpenURL " + AdNetworkID_Android.MORE_APPS_URL, Printed);
		Assert.Contains("OpenURL " + AdNetworkID_Android.RateApp_URL, Printed);
		Assert.Equal(2, Regex.Matches(Printed, "Sound button").Count);
	}

	[Fact]
	public void M4_EachSecondAFailedChartboostCacheFallsBackToHeyzapOnceOnEveryVisit()
	{
		// Cache attempts at start and after 1 s and 2 s give 3, each failing into one fallback
		// show, and the cached ad itself is never shown. A second visit adds 3 more of each,
		// making 6.
		Engine.Run(2.5f);
		Assert.Equal(3, Regex.Matches(Printed, "Chartboost interstitial cache").Count);
		Assert.Equal(3, Regex.Matches(Printed, "Heyzap interstitial show default").Count);
		Assert.DoesNotContain("Chartboost interstitial show", Printed);

		Application.LoadLevel("SplashScene");
		Engine.Run(0);
		Scenes.MainMenu();
		Engine.Run(2.5f);
		Assert.Equal(6, Regex.Matches(Printed, "Chartboost interstitial cache").Count);
		Assert.Equal(6, Regex.Matches(Printed, "Heyzap interstitial show default").Count);
	}

	[Fact]
	public void M4_HeyzapButtonShowsTheInterstitial()
	{
		menu.HeyzApShow();
		Assert.Equal("Heyzap interstitial show default\n", Printed.Replace("\r", ""));
	}

	[Fact]
	public void M4_SdkCallbacksInitialiseTenlogixAndQuitIsPassedOn()
	{
		// Success passes its payload to the ads init and failure passes null. Quit is forwarded,
		// and the output follows call order.
		menu.NetworkCallSuccess("{\"ads\":1}");
		menu.NetworkCallFailure("timeout");
		menu.gameObject.SendMessage("OnApplicationQuit");
		Assert.Equal("TenlogixAds init {\"ads\":1}\nTenlogixAds init null\nTenlogixAds quit\n", Printed.Replace("\r", ""));
	}
}
