/*
 * Drives the character selection and mini-game selection screens through their button handlers,
 * then checks saved coins, unlock flags, shared static choices and the level each one loads. Each
 * test starts from the reset state that the Game base constructor sets up. Open saves a coin
 * total, loads build index 1, runs one zero-length engine step and keeps the CharacterSelect that
 * Scenes.CharacterSelection returns. A level change is asserted only after a further Engine.Run.
 * The prices come from the numbers: 800 coins buys Character2 exactly and 799 does not.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CharacterSelectTests : Game
{
	/// <summary>
	/// The screen under test, set by each Open; C6 opens twice and uses the second.
	/// </summary>
	CharacterSelect screen;

	void Open(int coins)
	{
		Enter(1, coins);
		screen = Scenes.CharacterSelection();
		Engine.Run(0);
	}

	/// <summary>
	/// The saved coin total, read back after a handler to prove what was or was not charged.
	/// </summary>
	int Coins => PlayerPrefs.GetInt("TotalCoins");

	[Fact]
	public void C1_StartShowsCoinsHidesBoughtLocksRequestsAnAdAndBlinks()
	{
		// Saved before Open, so the screen must read it at start. LockButton1 belongs to
		// Character2 and LockButton2 to Character3, as C4 shows.
		PlayerPrefs.SetInt("Character2Unlock", 1);
		Open(5);
		// Five coins must show as two digits.
		Assert.Equal("05", Find<Text>("CoinsText").text);
		Assert.False(Find<Image>("LockButton1").enabled);
		Assert.True(Find<Image>("LockButton2").enabled);
		Assert.Contains("ReqAdmob", Printed);
		// After 2.7 s exactly one character has its first child image lit, which is the blink.
		Engine.Run(2.7f);
		Assert.Single(screen.Characters, c => c.transform.GetChild(0).GetComponent<Image>().enabled);
	}

	[Fact]
	public void C1_TheSameCharacterNeverBlinksTwiceInARow()
	{
		Open(0);
		// After 3 s come 40 samples 2 s apart; FindIndex gives -1 when no image is lit, and no two
		// neighbouring samples may name the same character.
		Engine.Run(3);
		List<int> blinks = new List<int>();
		for (int tick = 0; tick < 40; tick++, Engine.Run(2))
			blinks.Add(System.Array.FindIndex(screen.Characters, c => c.transform.GetChild(0).GetComponent<Image>().enabled));
		Assert.DoesNotContain(-1, blinks);
		Assert.All(blinks.Zip(blinks.Skip(1)), pair => Assert.NotEqual(pair.First, pair.Second));
	}

	[Fact]
	public void C2_BuyingCharacter2AtExactly800ChargesUnlocksAndLoadsWithTheFallbackAd()
	{
		Open(800);
		// 800 coins against Character2 leaves 0, so the purchase allows spending down to exactly
		// nothing.
		screen.CharacterSelectButton(Rect("Character2"));
		Assert.Equal(0, Coins);
		Assert.Equal(1, PlayerPrefs.GetInt("Character2Unlock"));
		Assert.True(StaticVariables.Lock1CharacterPressed);
		Assert.Equal(2, StaticVariables.CharacterSelected);
		// The purchase path must print this fallback interstitial line.
		Assert.Contains("Heyzap interstitial show AdFail", Printed);
		Engine.Run(0);
		Assert.Equal("LevelSelection", Application.loadedLevelName);
	}

	[Fact]
	public void C2_FreeAndBoughtCharactersLoadWithoutCharge()
	{
		PlayerPrefs.SetInt("Character3Unlock", 1);
		Open(50);
		// A bought character and the free Character1 only set CharacterSelected, and the 50 coins
		// stay.
		screen.CharacterSelectButton(Rect("Character3"));
		Assert.Equal(3, StaticVariables.CharacterSelected);
		screen.CharacterSelectButton(Rect("Character1"));
		Assert.Equal(1, StaticVariables.CharacterSelected);
		Assert.Equal(50, Coins);
		Engine.Run(0);
		Assert.Equal("LevelSelection", Application.loadedLevelName);
	}

	[Fact]
	public void C3_OneCoinShortOpensThePopupAndChargesNothing()
	{
		// 799 against a price of 800 opens the popup, leaving coins, unlock flag and scene
		// unchanged.
		Open(799);
		screen.CharacterSelectButton(Rect("Character2"));
		Engine.Run(0);
		Assert.True(screen.MiniGamePopUp.activeSelf);
		Assert.Equal(799, Coins);
		Assert.Equal(0, PlayerPrefs.GetInt("Character2Unlock"));
		Assert.Equal("CharacterSelection", Application.loadedLevelName);
	}

	[Fact]
	public void C4_LockButtonsUnlockInPlaceOrOpenThePopup()
	{
		Open(1999);
		// 1999 − 800 = 1199; the lock image hides and the coin label refreshes at once, with no
		// engine step.
		screen.UnlockCharacterButton(Rect("LockButton1"));
		Assert.Equal(1199, Coins);
		Assert.False(Find<Image>("LockButton1").enabled);
		Assert.Equal(1, PlayerPrefs.GetInt("Character2Unlock"));
		Assert.Equal("1199", Find<Text>("CoinsText").text);
		// Character3 costs more than the remaining 1199, so its lock stays and the popup opens.
		screen.UnlockCharacterButton(Rect("LockButton2"));
		Engine.Run(0);
		Assert.True(screen.MiniGamePopUp.activeSelf);
		Assert.True(Find<Image>("LockButton2").enabled);
		Assert.Equal(0, PlayerPrefs.GetInt("Character3Unlock"));
		Assert.Equal("CharacterSelection", Application.loadedLevelName);
	}

	[Fact]
	public void C5_PopupCrossClosesAndOkOpensMiniGamesWithoutChargingForAnEarlierPurchase()
	{
		Open(1000);
		// 1000 − 800 leaves 200, too few for Character3 through either its character button or its
		// lock.
		screen.UnlockCharacterButton(Rect("LockButton1"));
		screen.CharacterSelectButton(Rect("Character3"));
		Assert.True(screen.MiniGamePopUp.activeSelf);
		screen.CrossButton();
		Assert.False(screen.MiniGamePopUp.activeSelf);
		screen.UnlockCharacterButton(Rect("LockButton2"));
		// OK must not charge again: coins stay 200 and Character3 stays locked; it records 1, this
		// screen's build index, as the caller.
		screen.OKMiniGameButton();
		Assert.Equal(200, Coins);
		Assert.Equal(0, PlayerPrefs.GetInt("Character3Unlock"));
		Assert.Equal(1, StaticVariables.MiniGameCallFrom);
		Engine.Run(0);
		Assert.Equal("MiniGameSelectionScene", Application.loadedLevelName);
	}

	[Fact]
	public void C6_BackDropsTheMusicAndReturnsToTheMenuNextOpensLevels()
	{
		Open(0);
		// Stands for the music carried over from the menu, which Back must remove within 0.9 s.
		Scenes.Make("BackgroundSound");
		screen.BackButton(null);
		// The scene is still CharacterSelection at 0.9 s and SplashScene at 1.1 s, so the load
		// falls in that window.
		Engine.Run(0.9f);
		Assert.False(GameObject.Find("BackgroundSound"));
		Assert.Equal("CharacterSelection", Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("SplashScene", Application.loadedLevelName);
		Open(0);
		// Next follows the same timing, ending in LevelSelection.
		screen.NextButton(null);
		Engine.Run(0.9f);
		Assert.Equal("CharacterSelection", Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("LevelSelection", Application.loadedLevelName);
	}
}

public class MiniGameSelectionTests : Game
{
	readonly MiniGameSelection screen = new GameObject("MiniGames").AddComponent<MiniGameSelection>();

	[Theory]
	[InlineData("MiniGame1", "Jumpgame")]
	[InlineData("MiniGame2", "Breakout")]
	[InlineData("MiniGame3", "SplashScene")]
	public void G1_EachMiniGameLoadsItsScene(string button, string scene)
	{
		// The stub makes every transform a RectTransform, so GetComponent finds one; the button's
		// name picks the scene.
		screen.MiniGame(new GameObject(button).GetComponent<RectTransform>());
		Engine.Run(0);
		Assert.Equal(scene, Application.loadedLevelName);
	}

	[Theory]
	[InlineData(1, 1)]
	[InlineData(2, 2)]
	[InlineData(0, 0)]
	public void G2_BackReturnsToTheCallerAndClearsIt(int from, int level)
	{
		// Back loads the build index saved in MiniGameCallFrom, 0 included, and then resets it to
		// 0.
		StaticVariables.MiniGameCallFrom = from;
		screen.BackButton();
		Engine.Run(0);
		Assert.Equal(level, Application.loadedLevel);
		Assert.Equal(0, StaticVariables.MiniGameCallFrom);
	}
}
