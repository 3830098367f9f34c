using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start: does the engine's part for the opening screens. It builds the main menu, runs it
/// until Play shows and clicks it, picks the first character, and shows the level select screen,
/// printing what each screen shows as the scripts compute it.
/// </summary>
public static class Program
{
	static void RunUntilLoaded(string scene)
	{
		for (int i = 0; i < 300 && Application.loadedLevelName != scene; i++) Engine.Run(0);
		Console.WriteLine("== Scene loaded: " + Application.loadedLevelName + " (build index " + Application.loadedLevel + ")");
	}

	public static void Main()
	{
		Console.WriteLine("== Scene loaded: SplashScene (build index 0)");
		MainMenuScript menu = Scenes.MainMenu();
		while (!GameObject.Find("PlayButton").GetComponent<Image>().enabled) Engine.Run(0.1f);
		Console.WriteLine($"Main menu: Play shown at {Time.time:F1} s");
		menu.playButtonClick();
		RunUntilLoaded("CharacterSelection");

		CharacterSelect characters = Scenes.CharacterSelection();
		Engine.Run(0);
		Console.WriteLine("Character select: coins " + GameObject.Find("CoinsText").GetComponent<Text>().text);
		Console.WriteLine("Character select: picking Character1");
		characters.CharacterSelectButton(GameObject.Find("Character1").GetComponent<RectTransform>());
		RunUntilLoaded("LevelSelection");

		Scenes.LevelSelection();
		Engine.Run(2);
		Console.WriteLine("Level select: coins " + GameObject.Find("CoinsText").GetComponent<Text>().text);
		string open = string.Join(", ", Enumerable.Range(1, 4)
			.Where(n => GameObject.Find("Level" + n + "Button").GetComponent<Button>().interactable)
			.Select(n => "Level" + n));
		Console.WriteLine("Level select: enabled level buttons: " + open);
	}
}
