using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MainMenuTests : Game
{
	[Fact]
	public void M2_PlayLoadsCharacterSelectionAfterOneSecond()
	{
		MainMenuScript menu = Scenes.MainMenu();
		Engine.Run(0);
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
}
