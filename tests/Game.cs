using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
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
		StaticVariables.isDoneLevel1 = StaticVariables.isDoneLevel2 = StaticVariables.isDoneLevel3 = false;
		ClothMove.tempX = ClothMove.tempY = ClothMove.RotateValue = 0;
		Console.SetOut(output);
	}

	/// <summary>What the game and the stand-ins printed since the test began.</summary>
	protected string Printed => output.ToString();

	protected static T Find<T>(string name) where T : Component => GameObject.Find(name).GetComponent<T>();

	protected static RectTransform Rect(string name) => Find<RectTransform>(name);

	/// <summary>The scene at this build index has loaded with these coins saved; the sound is kept from the menu.</summary>
	protected static void Enter(int level, int coins)
	{
		PlayerPrefs.SetInt("TotalCoins", coins);
		Application.LoadLevel(level);
		Engine.Run(0);
		Scenes.SoundClip();
	}

	/// <summary>Character1 to 3, hidden, each with these child images, hidden.</summary>
	protected static GameObject[] Characters(params string[] parts)
	{
		GameObject[] models = new GameObject[3];
		for (int i = 0; i < 3; i++)
		{
			models[i] = Scenes.Picture("Character" + (i + 1)).gameObject;
			foreach (string part in parts) Scenes.Picture(part, models[i], false);
			models[i].SetActive(false);
		}
		return models;
	}

	/// <summary>What every stage scene holds: the camera (a world unit is a pixel), the sound, the
	/// guide arrows, the hidden coin panel of this stage and the TouchTools that drives them.</summary>
	protected static TouchTools Stage(int level)
	{
		StaticVariables.LevelSelect = level;
		Scenes.SoundClip();
		GameObject eye = Scenes.Make("Main Camera");
		eye.tag = "MainCamera";
		eye.transform.localPosition = new Vector3(0, 0, -10);
		eye.AddComponent<Camera>().orthographicSize = Screen.height / 2f;
		Scenes.Tween<TweenPosition>(Scenes.Picture("Arrow", null, false).gameObject);
		Scenes.Tween<TweenPosition>(Scenes.Picture("PointArrow").gameObject);
		GameObject panel = Scenes.Make("CoinsPanel");
		Scenes.Tween<TweenScale>(Scenes.Make("Stage" + level + "CoinsPopUp", panel));
		Scenes.Make("CoinsGet", panel).AddComponent<Text>();
		Scenes.Make("TotalTopCoin", panel).AddComponent<Text>();
		for (int tick = 1; tick <= 5; tick++) Scenes.Picture("Tick" + tick, panel, false);
		Scenes.Make("CoinsNextButton", panel).AddComponent<Button>().interactable = false;
		Scenes.Make("Confetti", panel);
		panel.SetActive(false);
		TouchTools tools = Scenes.Make("TouchTools").AddComponent<TouchTools>();
		tools.CoinsPanel = panel;
		return tools;
	}

	/// <summary>A draggable item: an image with the trigger collider that drops deliver.</summary>
	protected static GameObject Item(string name, bool shown = true, string tag = "Untagged")
	{
		GameObject item = Scenes.Picture(name, null, shown).gameObject;
		item.AddComponent<BoxCollider2D>();
		item.tag = tag;
		return item;
	}

	/// <summary>A drop target: a collisionDetect with its trigger collider.</summary>
	protected static GameObject Target(string name, bool open = true, GameObject parent = null)
	{
		GameObject target = Scenes.Make(name, parent);
		target.AddComponent<collisionDetect>();
		target.AddComponent<BoxCollider2D>().enabled = open;
		return target;
	}

	/// <summary>The physics engine's part: the dragged item's collider enters the target's trigger.</summary>
	protected static void Drop(string item, string target) =>
		GameObject.Find(target).SendMessage("OnTriggerEnter2D", Find<Collider2D>(item));

	protected static Vector3 At(string name) => GameObject.Find(name).transform.localPosition;

	public void Dispose() => Console.SetOut(console);
}
