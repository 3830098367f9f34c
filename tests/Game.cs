using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// What each test starts from: a new install (no saved prefs), no scene, the game's static state
/// as at launch. Tests then build the scene they need and drive it as the engine does.
/// </summary>
public abstract class Game : IDisposable
{
	readonly StringWriter output = new StringWriter();
	readonly TextWriter console = Console.Out;

	protected Game()
	{
		UnityEngine.Object.Destroy(GameObject.Find("SoundClip"));
		UnityEngine.Object.Destroy(GameObject.Find("BackgroundSound"));
		Application.LoadLevel(0);
		Engine.Run(0);
		File.Delete(Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt"));
		StaticVariables.resetAllVariables();
		StaticVariables.CharacterSelected = StaticVariables.LevelSelect = 1;
		StaticVariables.MiniGameCallFrom = 0;
		StaticVariables.ScissorMoveToHand = false;
		StaticVariables.isDoneLevel1 = StaticVariables.isDoneLevel2 = StaticVariables.isDoneLevel3 = false;
		ClothMove.tempX = ClothMove.tempY = ClothMove.RotateValue = 0;
		Console.SetOut(output);
	}

	/// <summary>What the game and the stand-ins printed since the test began.</summary>
	protected string Printed => output.ToString();

	protected static T Find<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

	protected static RectTransform Rect(string name) => Find<RectTransform>(name);

	public void Dispose() => Console.SetOut(console);
}
