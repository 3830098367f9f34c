/*
 * Tests stage three, where a machine, cloth and reel are dropped in turn to open the stitching
 * screen. On that screen the dress rises under the needle and gains stitches until it reaches the
 * top or touches a line. Open builds the stage and the hidden SewingScreen. Its DressSewing starts
 * with three children, DressImage, Lines and Seam, and an AudioSource already playing. The machine
 * cloth's collisionDetect is given the screen to show. Cases read child counts, the dress position
 * and the StaticVariables flags.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class SewingTests : Game
{
	TouchTools tools;
	CharacterSetAndBlink blink;
	GameObject screen, dress;

	void Open(int character)
	{
		StaticVariables.CharacterSelected = character;
		tools = Stage(3);
		blink = Scenes.Make("Characters").AddComponent<CharacterSetAndBlink>();
		blink.CharacterArray = Characters("Eyes");
		// The hands start hidden. Dropping the machine shows the selected character's hands, for
		// example Hands2 for character 2.
		for (int n = 1; n <= 3; n++) Scenes.Picture("Hands" + n, null, false);
		Item("SewingTrayMachine");
		Item("ClothTrayPiece", true, "NotMove");
		Item("ReelTray", true, "NotMove");
		Target("SewingCollider");
		Scenes.Picture("SewingMachine", null, false);
		Scenes.Tween<TweenPosition>(Scenes.Picture("HandHint").gameObject);
		screen = Scenes.Make("SewingScreen");
		GameObject machineCloth = Target("SewingMachineCloth");
		machineCloth.GetComponent<collisionDetect>().SewingScreen = screen;
		machineCloth.AddComponent<Image>().enabled = false;
		Scenes.Picture("Dress", screen);
		dress = Scenes.Make("DressSewing", screen);
		dress.AddComponent<AudioSource>().Play();
		dress.AddComponent<ClothMove>();
		dress.transform.localPosition = new Vector3(58, -411, 0);
		// The 200 by 200 3D box collider on DressImage is what the stitching is checked against.
		Scenes.Picture("DressImage", dress).gameObject.AddComponent<BoxCollider>().size = new Vector3(200, 200, 10);
		GameObject line = Scenes.Make("Line", Scenes.Make("Lines", dress));
		// The Line tag marks a line whose touch fails the run, as W4 checks.
		line.tag = "Line";
		line.AddComponent<BoxCollider2D>();
		Scenes.Make("Seam", dress);
		GameObject sewer = Scenes.Make("SewOBject", screen);
		sewer.transform.localPosition = new Vector3(100, 0, 0);
		// SewOBject sits 100 to the right, and its ClothSewing adds clones of Dot to the dress as
		// Dot(Clone) children.
		sewer.AddComponent<ClothSewing>().DotObject = Scenes.Picture("Dot").gameObject;
		GameObject needle = Scenes.Make("Sew", sewer);
		needle.AddComponent<TweenPosition>();
		needle.AddComponent<SewingCollideWithLine>();
		Scenes.Picture("Congratulation", screen, false);
		Scenes.Make("LeftButton", screen).AddComponent<Button>();
		Scenes.Make("RightButton", screen).AddComponent<Button>();
		Scenes.Picture("RetryButton", screen, false);
		// The screen stays inactive until the reel drop activates it.
		screen.SetActive(false);
		Engine.Run(0);
	}

	void OpenTheSewingScreen()
	{
		Drop("SewingTrayMachine", "SewingCollider");
		Drop("ClothTrayPiece", "SewingCollider");
		Drop("ReelTray", "SewingMachineCloth");
	}

	/// <summary>
	/// Character 1 has no tray sprite and character 3 gets Stage-3/tray-3. The eyes child shows at
	/// 2.9 s and hides by 3.3 s.
	/// </summary>
	[Theory]
	[InlineData(1, null)]
	[InlineData(3, "Stage-3/tray-3")]
	public void W1_StartShowsTheCharacterBlinkingAndHerTray(int character, string tray)
	{
		Open(character);
		Assert.True(blink.CharacterArray[character - 1].activeSelf);
		Assert.Same(tray == null ? null : Resources.Load<Sprite>(tray), Find<Image>("ClothTrayPiece").sprite);
		Engine.Run(2.9f);
		Assert.True(blink.CharacterArray[character - 1].transform.GetChild(0).GetComponent<Image>().enabled);
		Engine.Run(0.4f);
		Assert.False(blink.CharacterArray[character - 1].transform.GetChild(0).GetComponent<Image>().enabled);
	}

	[Fact]
	public void W2_MachineClothAndReelDroppedInTurnOpenTheStitchingScreen()
	{
		Open(2);
		// Each tray stays NotMove until the drop before it, and is Untagged 0.3 s after that drop.
		// The machine shows the hands and character sprite 2. The cloth sets ClothMove and the
		// machine cloth sprite. The reel sets ReelMove and opens the screen.
		Drop("SewingTrayMachine", "SewingCollider");
		Assert.True(Find<Image>("SewingMachine").enabled && Find<Image>("Hands2").enabled);
		Assert.Same(Resources.Load<Sprite>("Stage-3/character/G-2/2"), Find<Image>("Character2").sprite);
		Engine.Run(0.3f);
		Assert.Equal("Untagged", GameObject.Find("ClothTrayPiece").tag);
		Drop("ClothTrayPiece", "SewingCollider");
		Assert.True(StaticVariables.ClothMove);
		Assert.Same(Resources.Load<Sprite>("Stage-3/machine-2"), Find<Image>("SewingMachineCloth").sprite);
		Assert.False(screen.activeSelf);
		Engine.Run(0.3f);
		Assert.Equal("Untagged", GameObject.Find("ReelTray").tag);
		Drop("ReelTray", "SewingMachineCloth");
		Assert.True(StaticVariables.ReelMove && screen.activeSelf);
		Assert.Same(Resources.Load<Sprite>("Stage-3/stitching_screen/dress_2"), Find<Image>("Dress").sprite);
	}

	[Fact]
	public void W3_TheDressRisesToTheTopStitchingWhereTheRayHitsThenTheStageEnds()
	{
		Open(1);
		// The dress does not move before the screen opens. The expected rise is 0.8 for each
		// sixtieth of a second: 360 steps in 6 s, and 60 steps in 1 s on the second run, where
		// SewingDone starts false again.
		Engine.Run(1);
		Assert.Equal(-411, dress.transform.localPosition.y);
		OpenTheSewingScreen();
		Engine.Run(6);
		Assert.Equal(-411 + 0.8f * 360, dress.transform.localPosition.y, 1);
		Assert.Equal(3, dress.transform.childCount);
		// Between 6 s and 8 s, 2 to 5 Dot clones are added, the first at index 3 after Seam. None
		// are added between 11 s and 12.9 s. By 13.9 s the dress stops near 210, the stage ends,
		// sound, buttons and needle stop, and coins count to 300.
		Engine.Run(2);
		Assert.InRange(dress.transform.childCount, 5, 8);
		Assert.Equal("Dot(Clone)", dress.transform.GetChild(3).name);
		Engine.Run(3);
		int stitches = dress.transform.childCount;
		Engine.Run(1.9f);
		Assert.Equal(stitches, dress.transform.childCount);
		Assert.False(StaticVariables.SewingDone);
		Engine.Run(1);
		Assert.InRange(dress.transform.localPosition.y, 210, 210.8f);
		Assert.True(StaticVariables.SewingDone && StaticVariables.isDoneLevel3);
		Assert.True(Find<Image>("Congratulation").enabled);
		Assert.False(dress.GetComponent<AudioSource>().isPlaying || Find<Button>("LeftButton").interactable);
		Assert.False(Find<ClothSewing>("SewOBject").enabled || Find<TweenPosition>("Sew").enabled);
		Assert.True(tools.CoinsPanel.activeSelf);
		Engine.Run(2);
		Assert.Equal("300", Find<Text>("CoinsGet").text);
		Assert.Equal(300, PlayerPrefs.GetInt("TotalCoins"));

		tools.CoinsNextButton();
		Engine.Run(0);
		Open(1);
		OpenTheSewingScreen();
		Engine.Run(1);
		Assert.Equal(-411 + 0.8f * 60, dress.transform.localPosition.y, 1);
		Assert.False(StaticVariables.SewingDone);
	}

	[Fact]
	public void W3_LeftAndRightShiftTheDressFiveAndTiltItOneDegree()
	{
		Open(1);
		OpenTheSewingScreen();
		ClothMove cloth = dress.GetComponent<ClothMove>();
		// Each button moves the dress 5 and tilts it 1 degree. Left gives 53 and 359, which is -1.
		// Two rights then give 63 and +1.
		cloth.LeftButton();
		Assert.Equal(53, dress.transform.localPosition.x);
		Assert.Equal(359, dress.transform.localRotation.eulerAngles.z, 2);
		cloth.RightButton();
		cloth.RightButton();
		Engine.Run(0);
		Assert.Equal(63, dress.transform.localPosition.x);
		Assert.Equal(1, dress.transform.localRotation.eulerAngles.z, 2);
	}

	[Fact]
	public void W4_TouchingALineFailsTheRunAndRetryStartsItAgain()
	{
		Open(1);
		OpenTheSewingScreen();
		Engine.Run(8);
		// Only a collider on a Line-tagged object fails the run, so the ReelTray collider is
		// ignored. After a fail, nothing moves and no stitches are added.
		GameObject.Find("Sew").SendMessage("OnTriggerEnter2D", Find<Collider2D>("ReelTray"));
		Assert.False(StaticVariables.SewingFail);
		GameObject.Find("Sew").SendMessage("OnTriggerEnter2D", Find<Collider2D>("Line"));
		Assert.True(StaticVariables.SewingFail);
		Assert.True(Find<Image>("RetryButton").enabled);
		Assert.False(Find<Button>("LeftButton").interactable || Find<Button>("RightButton").interactable);
		Vector3 stopped = dress.transform.localPosition;
		int children = dress.transform.childCount;
		Engine.Run(1);
		Assert.Equal(stopped, dress.transform.localPosition);
		Assert.Equal(children, dress.transform.childCount);
		Transform last = dress.transform.GetChild(children - 1);

		// Retry leaves three children: DressImage and Lines first, then the child that was last
		// before the retry. It puts x back at 58 and the tilt at 0, undoing the RightButton press.
		// y is -411 plus one 0.8 step. Sound, buttons and needle restart, and Retry is hidden.
		dress.GetComponent<ClothMove>().RightButton();
		Find<TouchTools>("TouchTools").RetryButton(Rect("RetryButton"));
		Engine.Run(0);
		Assert.Equal(3, dress.transform.childCount);
		Assert.Equal(new[] { "DressImage", "Lines" }, new[] { dress.transform.GetChild(0).name, dress.transform.GetChild(1).name });
		Assert.Same(last, dress.transform.GetChild(2));
		Assert.Equal(58, dress.transform.localPosition.x);
		Assert.Equal(-411 + 0.8f, dress.transform.localPosition.y, 2);
		Assert.Equal(0, dress.transform.localRotation.eulerAngles.z, 2);
		Assert.True(dress.GetComponent<AudioSource>().isPlaying && Find<Button>("LeftButton").interactable);
		Assert.True(Find<ClothSewing>("SewOBject").enabled && Find<TweenPosition>("Sew").enabled);
		Assert.False(Find<Image>("RetryButton").enabled);
	}
}
