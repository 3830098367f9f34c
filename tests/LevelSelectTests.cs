/*
 * Tests the level selection screen, where a character's four levels are opened with coins saved in
 * PlayerPrefs under TotalCoins. Open sets the character, enters with the given coins, builds the
 * screen and runs one step, so start-up has read the LevelNUnlockForCharacterM keys. Cases call
 * the screen's handlers, then read coins, unlock keys, StaticVariables.LevelSelect and the loaded
 * scene name. A requested load shows up one engine step later.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelSelectTests : Game
{
	LevelSelectScript screen;

	void Open(int character, int coins)
	{
		StaticVariables.CharacterSelected = character;
		Enter(2, coins);
		screen = Scenes.LevelSelection();
		Engine.Run(0);
	}

	/// <summary>
	/// Reads x of localScale as the button's size, where 0 means it has not grown yet.
	/// </summary>
	static float Scale(string name) => GameObject.Find(name).transform.localScale.x;

	[Fact]
	public void L1_EntryAnimationPlaysOnlyWhenAskedAndClearsTheRequest()
	{
		// A value of 1 asks for the entry animation, and the screen resets it to 0 at once, so the
		// second Open shows full-size buttons with no animation. Level 1 is full size by 0.8 s
		// while the locks are still at 0. By 1.8 s Level4 is at 1 and the locks are at 0.83.
		PlayerPrefs.SetInt("LevelSelectionButtonsAnim", 1);
		Open(1, 0);
		Assert.Equal(0, PlayerPrefs.GetInt("LevelSelectionButtonsAnim"));
		Assert.Equal(0, Scale("Level4Button"));
		Engine.Run(0.8f);
		Assert.Equal(1, Scale("Level1Button"), 3);
		Assert.Equal(0, Scale("LockButton3"));
		Engine.Run(1);
		Assert.Equal(1, Scale("Level4Button"), 3);
		Assert.Equal(0.83f, Scale("LockButton3"), 3);

		Open(1, 0);
		Assert.Equal(1, Scale("Level4Button"));
		Assert.Equal(0.83f, Scale("LockButton1"));
	}

	[Fact]
	public void L1_StartOpensUpToTheHighestUnlockedLevelOfTheSelectedCharacter()
	{
		PlayerPrefs.SetInt("Level3UnlockForCharacter2", 1);
		PlayerPrefs.SetInt("Level4UnlockForCharacter1", 1);
		Open(2, 1250);
		Assert.Equal("1250", Find<Text>("CoinsText").text);
		Assert.Equal(new[] { 1f, 1f, 0f }, new[] { 1, 2, 3 }.Select(n => Find<Image>("Line" + n).fillAmount));
		Assert.Equal(new[] { true, true, true, false }, new[] { 1, 2, 3, 4 }.Select(n => Find<Button>("Level" + n + "Button").interactable));
		Assert.Equal(new Color(1, 1, 1), Find<Image>("Level3Button").color);
		Assert.Equal(new[] { true, false, true }, new[] { 1, 2, 3 }.Select(n => Find<Image>("LockButton" + n).enabled));
	}

	[Theory]
	[InlineData(2, 100, "CuttingScene")]
	[InlineData(3, 400, "SewingScene")]
	[InlineData(4, 900, "DressupScene")]
	public void L2_ALevelCostsItsPriceExactlyAndOneCoinLessOpensThePopup(int level, int price, string scene)
	{
		// Prices are 100 for level 2, 400 for level 3 and 900 for level 4. With one coin less the
		// popup opens and nothing is charged. With exactly the price, coins fall to 0, the unlock
		// key is saved and the level's scene loads on the next step.
		Open(3, price - 1);
		screen.LevelSelect(Rect("Level" + level + "Button"));
		Assert.True(screen.MiniGamePopUp.activeSelf);
		Assert.Equal(price - 1, PlayerPrefs.GetInt("TotalCoins"));
		PlayerPrefs.SetInt("TotalCoins", price);
		screen.LevelSelect(Rect("Level" + level + "Button"));
		Assert.Equal(0, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level" + level + "UnlockForCharacter3"));
		Assert.Equal(level, StaticVariables.LevelSelect);
		Engine.Run(0);
		Assert.Equal(scene, Application.loadedLevelName);
	}

	[Fact]
	public void L2_LevelOneAndBoughtLevelsOpenFree()
	{
		// Level 1 needs no key and level 4 has one, so both open free and the 30 coins stay. The
		// later choice wins, so DressupScene loads.
		PlayerPrefs.SetInt("Level4UnlockForCharacter2", 1);
		Open(2, 30);
		screen.LevelSelect(Rect("Level1Button"));
		Assert.Equal(1, StaticVariables.LevelSelect);
		screen.LevelSelect(Rect("Level4Button"));
		Assert.Equal(4, StaticVariables.LevelSelect);
		Assert.Equal(30, PlayerPrefs.GetInt("TotalCoins"));
		Engine.Run(0);
		Assert.Equal("DressupScene", Application.loadedLevelName);
	}

	[Fact]
	public void L3_UnlockFromALockFillsTheLineThenOpensAndPulsesTheButton()
	{
		Open(1, 150);
		screen.UnlockLevelButton(Rect("LockButton1"));
		Assert.Equal(50, PlayerPrefs.GetInt("TotalCoins"));
		Assert.False(Find<Image>("LockButton1").enabled);
		Assert.Equal(1, PlayerPrefs.GetInt("Level2UnlockForCharacter1"));
		Engine.Run(1.05f);
		Assert.Equal(0.06f, Find<Image>("Line1").fillAmount, 3);
		Engine.Run(1.6f);
		Assert.Equal(1, Find<Image>("Line1").fillAmount);
		Assert.False(Find<Button>("Level2Button").interactable);
		Engine.Run(0.1f);
		TweenScale pulse = Find<TweenScale>("Level2Button");
		Assert.True(Find<Button>("Level2Button").interactable);
		Assert.True(pulse.enabled);
		Assert.Equal(UITweener.Style.PingPong, pulse.style);
		Engine.Run(0.5f);
		Assert.False(pulse.enabled);
		Assert.Equal(0, Find<Image>("Line2").fillAmount);

		screen.UnlockLevelButton(Rect("LockButton2"));
		Assert.True(screen.MiniGamePopUp.activeSelf);
		Assert.Equal(50, PlayerPrefs.GetInt("TotalCoins"));
	}

	[Fact]
	public void L4_PopupCrossClosesAndOkOpensMiniGamesWithoutChargingForAnEarlierPurchase()
	{
		// Lock 1 leaves 350, too few for level 3, so the popup opens. Cross hides it. After lock
		// 2, OK loads the mini-game scene with MiniGameCallFrom 2, charges nothing more and leaves
		// the level 3 key at 0.
		Open(2, 450);
		screen.UnlockLevelButton(Rect("LockButton1"));
		screen.LevelSelect(Rect("Level3Button"));
		Assert.True(screen.MiniGamePopUp.activeSelf);
		screen.CrossButton();
		Assert.False(screen.MiniGamePopUp.activeSelf);
		screen.UnlockLevelButton(Rect("LockButton2"));
		screen.OKMiniGameButton();
		Assert.Equal(350, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal(0, PlayerPrefs.GetInt("Level3UnlockForCharacter2"));
		Assert.Equal(2, StaticVariables.MiniGameCallFrom);
		Engine.Run(0);
		Assert.Equal("MiniGameSelectionScene", Application.loadedLevelName);
	}

	[Fact]
	public void L5_BackAndNextLoadAfterOneSecondAndNextNeedsALevel()
	{
		// LevelSelect 5 loads LevelSelection again and 3 loads SewingScene, each after about a
		// second. Back still shows LevelSelection at 0.9 s and CharacterSelection by 1.1 s.
		Open(1, 0);
		StaticVariables.LevelSelect = 5;
		screen.NextButton(null);
		Engine.Run(1.1f);
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		StaticVariables.LevelSelect = 3;
		screen.NextButton(null);
		Engine.Run(1.1f);
		Assert.Equal("SewingScene", Application.loadedLevelName);
		Open(1, 0);
		screen.BackButton(null);
		Engine.Run(0.9f);
		Assert.Equal("LevelSelection", Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("CharacterSelection", Application.loadedLevelName);
	}
}
