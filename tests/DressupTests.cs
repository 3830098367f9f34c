/*
 * Tests stage four, where accessories of four kinds are picked from bars and dropped on the
 * character, and also tests behaviour shared by all scenes: delayed sound clips, the viewport
 * camera, and objects that survive a level load. Each DressupTests case starts from the
 * constructor's scene: character 2 selected, four hidden bars, five draggable items per kind, four
 * drop targets and four hidden worn pictures. One engine step then runs start-up. The cases drive
 * TouchTools through its click, drag and done handlers and read the results from StaticVariables,
 * PlayerPrefs and scene images.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DressupTests : Game
{
	TouchTools tools;
	/// <summary>
	/// Its CharacterArray holds the character objects, so the bag case can check the sprite of
	/// Character2.
	/// </summary>
	readonly CharacterSetAndBlink blink;

	public DressupTests()
	{
		// Set before Stage(4) is built so that start-up sees character 2, which is why D2 expects
		// the dressed sprite from the G-2 folder.
		StaticVariables.CharacterSelected = 2;
		tools = Stage(4);
		blink = Scenes.Make("Characters").AddComponent<CharacterSetAndBlink>();
		blink.CharacterArray = Characters("Eyes");
		tools.SandlesBar = Scenes.Make("SandlesBar");
		tools.ButtonsBar = Scenes.Make("ButtonsBar");
		tools.ClipsBar = Scenes.Make("ClipsBar");
		tools.BagsBar = Scenes.Make("BagsBar");
		// Bars start hidden so D1 can show that a tap is what opens one. Item names follow kind +
		// Table + n, for example SandlesTable2, which D2 rebuilds from its data.
		foreach (string kind in new[] { "Sandles", "Buttons", "Clips", "Bags" })
		{
			GameObject.Find(kind + "Bar").SetActive(false);
			for (int n = 1; n <= 5; n++) Item(kind + "Table" + n);
		}
		foreach (string target in new[] { "SandleColl", "ButtonsColl", "ClipsColl", "HandColl" }) Target(target);
		// Worn pictures start disabled, so an enabled one in D2 shows that the drop revealed it.
		foreach (string worn in new[] { "Sandle", "Button", "Clips", "Bags" }) Scenes.Picture(worn, null, false);
		Engine.Run(0);
	}

	/// <summary>
	/// Makes an object with the thumbnail's name and passes its RectTransform to ClickFunction,
	/// which picks the bar from that name.
	/// </summary>
	void Tap(string thumbnail) => tools.ClickFunction(Scenes.Make(thumbnail).GetComponent<RectTransform>());

	[Fact]
	public void D1_AThumbnailOpensItsBarClosesTheOthersAndASecondTapClosesIt()
	{
		// Bars toggle: each tap opens its own bar and closes every other, and tapping the open
		// bar's thumbnail again closes it.
		Tap("SandleThumbnail");
		Assert.True(tools.SandlesBar.activeSelf);
		Tap("ClipThumbnail");
		Assert.True(tools.ClipsBar.activeSelf);
		Assert.False(tools.SandlesBar.activeSelf);
		Tap("HandBagThumbnail");
		Tap("ButtonsThumbnail");
		Assert.True(tools.ButtonsBar.activeSelf);
		Assert.False(tools.BagsBar.activeSelf || tools.ClipsBar.activeSelf || tools.SandlesBar.activeSelf);
		Tap("ButtonsThumbnail");
		Assert.False(tools.ButtonsBar.activeSelf);
	}

	/// <summary>
	/// Folder names are used as they stand, including BUttons. The item number picks the sprite, so
	/// Buttons item 5 must load Stage-4/BUttons/5.
	/// </summary>
	[Theory]
	[InlineData("Sandles", 2, "SandleColl", "Sandle", "Sandles")]
	[InlineData("Buttons", 5, "ButtonsColl", "Button", "BUttons")]
	[InlineData("Clips", 5, "ClipsColl", "Clips", "Clips")]
	[InlineData("Bags", 4, "HandColl", "Bags", "Bags")]
	public void D2_AnAccessoryDroppedOnHerShowsThatItemAndSetsItsOwnFlag(string kind, int item, string target, string worn, string folder)
	{
		// BeginDrag alone enables the Arrow hint, before anything is dropped.
		tools.BeginDrag(Rect(kind + "Table" + item));
		Assert.True(Find<Image>("Arrow").enabled);
		Drop(kind + "Table" + item, target);
		Assert.True(Find<Image>(worn).enabled);
		Assert.Same(Resources.Load<Sprite>("Stage-4/" + folder + "/" + item), Find<Image>(worn).sprite);
		// Only the dropped kind's flag is set, so the expected array is true in one place only;
		// for example Clips gives false, false, true, false.
		Assert.Equal(new[] { kind == "Sandles", kind == "Buttons", kind == "Clips", kind == "Bags" },
			new[] { StaticVariables.SandlesPick, StaticVariables.ButtonsPick, StaticVariables.ClipsPick, StaticVariables.HandBagPick });
		// Right after the drop the item is tagged NotMove. It is Untagged again 0.4 s later, so it
		// can be dragged once more.
		Assert.Equal("NotMove", GameObject.Find(kind + "Table" + item).tag);
		Vector3 parked = At(kind + "Table" + item);
		Engine.Run(0.4f);
		Assert.Equal("Untagged", GameObject.Find(kind + "Table" + item).tag);
		tools.EndDrag(Rect(kind + "Table" + item));
		// A tolerance of 60 is half the 120 between slots, so the item must end at its own slot
		// and not at a neighbour's.
		Assert.Equal(parked.x, At(kind + "Table" + item).x, 60.0); // parked nearer its own slot than the next, 120 away
		// Only a bag changes the character to G-2/1. For the other kinds the sprite must differ.
		Sprite dressed = Resources.Load<Sprite>("Stage-4/Character/G-2/1");
		Assert.Equal(kind == "Bags", dressed == Find<Image>("Character2").sprite);
	}

	[Fact]
	public void D3_DoneCountsAHundredPerKindAddsThemAndResetsTheLevelButNotTheDoneFlags()
	{
		// Two kinds worn at 100 each give 200, and with 50 already saved the total becomes 250.
		// The top counter shows the old 50 until counting ends at 1.5 s. Ticks 1 and 3 light and
		// tick 2 does not. The picked flags are cleared, while isDoneLevel1 keeps its value.
		PlayerPrefs.SetInt("TotalCoins", 50);
		StaticVariables.isDoneLevel1 = true;
		Drop("SandlesTable1", "SandleColl");
		Drop("BagsTable5", "HandColl");
		tools.DoneButtonDressup();
		Assert.True(tools.CoinsPanel.activeSelf);
		Assert.Equal("50", Find<Text>("TotalTopCoin").text);
		Engine.Run(1.5f);
		Assert.Equal("200", Find<Text>("CoinsGet").text);
		Assert.Equal(250, PlayerPrefs.GetInt("TotalCoins"));
		Assert.Equal("250", Find<Text>("TotalTopCoin").text);
		Assert.True(Find<Image>("Tick1").enabled && Find<Image>("Tick3").enabled && !Find<Image>("Tick2").enabled);
		Assert.False(StaticVariables.SandlesPick || StaticVariables.HandBagPick);
		Assert.True(StaticVariables.isDoneLevel1);
	}

	[Fact]
	public void S1_HomeAndCoinsNextResetTheLevelAndLoadMenuOrCharacters()
	{
		// Home clears the level's flags at once. The scene change lands on the next engine step,
		// at level index 0, SplashScene.
		StaticVariables.SandlesPick = StaticVariables.SizeMeasure = true;
		tools.HomeButton();
		Assert.False(StaticVariables.SandlesPick || StaticVariables.SizeMeasure);
		Engine.Run(0);
		Assert.Equal(0, Application.loadedLevel);
		Assert.Equal("SplashScene", Application.loadedLevelName);

		// A fresh stage four is built after the home load, and then CoinsNextButton must clear
		// ClipsPick and load CharacterSelection.
		tools = Stage(4);
		Engine.Run(0);
		StaticVariables.ClipsPick = true;
		tools.CoinsNextButton();
		Assert.False(StaticVariables.ClipsPick);
		Engine.Run(0);
		Assert.Equal("CharacterSelection", Application.loadedLevelName);
	}
}

/// <summary>
/// Covers scripts used outside any one stage. Each case builds only the objects it needs.
/// </summary>
public class SharedTests : Game
{
	[Theory]
	[InlineData(0, "button")]
	[InlineData(1, "spray")]
	[InlineData(2, "coin-minus")]
	[InlineData(3, "coin-plus")]
	[InlineData(4, "done")]
	[InlineData(5, "scissor-cut")]
	[InlineData(6, null)]
	public void S2_AClipNumberPlaysThatClipAfterTheDelay(int number, string clip)
	{
		// audioClipSound takes a clip number and a delay of 0.5 s. Nothing is printed at 0.4 s and
		// the clip is printed at 0.6 s. Number 6 matches no clip, so nothing plays. Carriage
		// returns are stripped so the comparison holds for either line ending.
		audioPlay sound = Scenes.SoundClip();
		sound.audioClipSound(number, 0.5f);
		Engine.Run(0.4f);
		Assert.Equal("", Printed);
		Engine.Run(0.2f);
		Assert.Equal(clip == null ? "" : "Sound " + clip + "\n", Printed.Replace("\r", ""));
	}

	[Fact]
	public void S3_TheViewportCameraTakesItsRectAndSizeFromTwoCorners()
	{
		// The main camera's orthographic size of 640 gives a 1280-high view, and the expected rect
		// is 720 wide. Corners at x -260 and -60 and at y 140 and -140 then give a rect starting
		// 100 from the left and 500 from the bottom, 200 wide and 280 high, each divided by the
		// view size.
		GameObject eye = Scenes.Make("Main Camera");
		eye.tag = "MainCamera";
		eye.AddComponent<Camera>().orthographicSize = 640;
		GameObject viewport = Scenes.Make("Viewport");
		Camera camera = viewport.AddComponent<Camera>();
		UIViewport view = viewport.AddComponent<UIViewport>();
		view.topLeft = Scenes.Make("TopLeft").transform;
		view.topLeft.position = new Vector3(-260, 140, 0);
		view.bottomRight = Scenes.Make("BottomRight").transform;
		view.bottomRight.position = new Vector3(-60, -140, 0);
		Engine.Run(0);
		Assert.Equal(new Rect(100 / 720f, 500 / 1280f, 200 / 720f, 280 / 1280f), camera.rect);
		Assert.Equal(280 / 1280f, camera.orthographicSize, 5);
	}

	[Fact]
	public void S4_AKeptObjectSurvivesALevelLoadAndOthersGo()
	{
		// The kept object and its child survive the load of CharacterSelection. Logo has no
		// DontDestroy, so it is gone.
		GameObject kept = Scenes.Make("BackgroundSound");
		kept.AddComponent<DontDestroy>();
		Scenes.Make("Child", kept);
		Scenes.Make("Logo");
		Engine.Run(0);
		Application.LoadLevel("CharacterSelection");
		Engine.Run(0);
		Assert.True(GameObject.Find("BackgroundSound") && GameObject.Find("Child"));
		Assert.True(GameObject.Find("Logo") == null);
	}
}
