/*
 * Tests stage one, where the character is measured with a tape, picks her own cloth from four
 * tables, then takes scissors, chalk and an apron. Open builds every object the stage looks up by
 * name, then runs one step. These include four cloth tables placed 700 left of their Slots with
 * tweens that slide them in, the tape and its strip, and four body colliders of which only the
 * shoulder starts enabled. They also include the basket, popups, tool tables and hand colliders.
 * Measure and SlideIn replay player steps, and cases read tags, enabled images, positions and
 * StaticVariables flags.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PreparationTests : Game
{
	/// <summary>
	/// Resting x of the four cloth tables at y -370, spaced 150 apart. Tables start at their slot
	/// minus 700, so table 1 starts at -918.
	/// </summary>
	static readonly int[] Slots = { -218, -68, 82, 232 };
	TouchTools tools;
	ClothSetOnBar bar;

	void Open(int character)
	{
		StaticVariables.CharacterSelected = character;
		tools = Stage(1);
		bar = Scenes.Make("ClothSetOnBar").AddComponent<ClothSetOnBar>();
		bar.CharacterArray = Characters("Dressed", "EyesClosed", "Reaction");
		for (int t = 1; t <= 4; t++)
		{
			GameObject table = Item("ClothTable" + t);
			table.transform.localPosition = new Vector3(Slots[t - 1] - 700, -370, 0);
			TweenPosition slideIn = Scenes.Tween<TweenPosition>(table);
			slideIn.from = table.transform.localPosition;
			slideIn.to = new Vector3(Slots[t - 1], -370, 0);
			slideIn.duration = 0.2f;
		}
		Scenes.Picture("DressPopUp");
		Item("InchTapeTable").transform.localPosition = new Vector3(0, -350, 0);
		Scenes.Picture("Strip", Item("InchTapeMove", false), false);
		Target("ShouderCollider");
		foreach (string part in new[] { "ChestCollider", "WaistCollider", "ArmCollider" }) Target(part, false);
		Scenes.Tween<TweenPosition>(Scenes.Make("ClothLayer"));
		Scenes.Picture("BasketCloth", Target("Basket"), false);
		Scenes.Picture("LikePopup", null, false);
		Scenes.Picture("DontLikePopup", null, false);
		foreach (string table in new[] { "ScissorTablePrep", "ChalkTablePrep", "apronTable" })
			Scenes.Tween<TweenPosition>(Item(table, true, table == "ScissorTablePrep" ? "Untagged" : "NotMove"));
		Scenes.Picture("InHand", Item("Scissor", false), false);
		Scenes.Picture("InHand", Item("Chalk", false), false);
		foreach (string hand in new[] { "HandCollider", "HandCollider2", "ApronCollider" }) Target(hand);
		Scenes.Picture("Apron", null, false);
		Scenes.Make("ToolsLayer");
		Engine.Run(0);
	}

	/// <summary>The tables slide in, as after the last measurement.</summary>
	static void SlideIn()
	{
		// Enabling the tweens replays the slide-in. Running 0.3 s outlasts their 0.2 s duration,
		// so the tables come to rest on their slots.
		for (int t = 1; t <= 4; t++) Find<TweenPosition>("ClothTable" + t).enabled = true;
		Engine.Run(0.3f);
	}

	void Measure(string part)
	{
		// Drags the tape table, drops InchTapeMove on the body part, then ends the drag on the
		// table.
		tools.BeginDrag(Rect("InchTapeTable"));
		Input.mousePosition = new Vector3(200, 700, 0);
		tools.Drag(Rect("InchTapeTable"));
		Drop("InchTapeMove", part);
		tools.EndDrag(Rect("InchTapeTable"));
	}

	/// <summary>
	/// The data gives each character's four table sprite numbers from Stage-1/Table-Cloth; for
	/// example, character 2 gets 6, 2, 1 and 3.
	/// </summary>
	[Theory]
	[InlineData(2, "6", "2", "1", "3")]
	[InlineData(3, "6", "2", "6", "5")]
	public void P1_StartShowsTheCharacterBlinksSetsHerClothsAndHidesThePopup(int character, params string[] cloths)
	{
		Open(character);
		Assert.True(bar.CharacterArray[character - 1].activeSelf);
		Assert.False(bar.CharacterArray[0].activeSelf);
		for (int t = 1; t <= 4; t++)
			Assert.Same(Resources.Load<Sprite>("Stage-1/Table-Cloth/" + cloths[t - 1]), Find<Image>("ClothTable" + t).sprite);
		// The popup is hidden by 1.5 s, and by 2.9 s child 1 of the character shows a blink.
		Engine.Run(1.5f);
		Assert.False(Find<Image>("DressPopUp").enabled);
		Engine.Run(1.4f);
		Assert.True(bar.CharacterArray[character - 1].transform.GetChild(1).GetComponent<Image>().enabled);
	}

	[Fact]
	public void P2_TheTapeMeasuresShoulderChestWaistArmInTurnThenTheClothsSlideIn()
	{
		Open(1);
		string[] parts = { "ShouderCollider", "ChestCollider", "WaistCollider", "ArmCollider" };
		// Each measurement tags the tape NotMove, grows the strip, removes that part's collider
		// and enables the next one. About 1.55 s later the tape is Untagged again. After the arm,
		// the last part, it stays NotMove and SizeMeasure is set.
		for (int i = 0; i < 4; i++)
		{
			Assert.False(StaticVariables.SizeMeasure);
			Measure(parts[i]);
			Assert.Equal("NotMove", GameObject.Find("InchTapeTable").tag);
			Assert.True(Find<Image>("Strip").enabled);
			Engine.Run(0.75f);
			Assert.InRange(GameObject.Find("Strip").transform.localScale.y, 0.2f, 0.7f);
			Assert.Null(Find<BoxCollider2D>(parts[i]));
			if (i < 3) Assert.True(Find<BoxCollider2D>(parts[i + 1]).enabled);
			Engine.Run(0.8f);
			Assert.Equal(i < 3 ? "Untagged" : "NotMove", GameObject.Find("InchTapeTable").tag);
		}
		Assert.True(StaticVariables.SizeMeasure);
		// The tape rests at -122, 160 after the last part. 1.5 s later the tables are on their
		// slots and the ClothLayer tween has been removed.
		Assert.Equal(new Vector3(-122, 160, 0), At("InchTapeMove"));
		Engine.Run(1.5f);
		Assert.Equal(Slots.Select(x => (float)x), Enumerable.Range(1, 4).Select(t => At("ClothTable" + t).x));
		Assert.Null(Find<TweenPosition>("ClothLayer"));
		Assert.True(Find<Image>("Arrow").enabled);
	}

	[Theory]
	[InlineData(1, 3, 1)]
	[InlineData(2, 2, 3)]
	[InlineData(3, 4, 2)]
	public void P3_HerOwnClothIsLikedAndAnyOtherGoesBackToItsSlot(int character, int own, int other)
	{
		// own is the table holding her cloth, for example table 3 for character 1. The other table
		// is moved away first, so the drop must snap it back to its slot. A wrong cloth shows the
		// dislike popup and reaction child 2 for 1 s, then frees the table.
		Open(character);
		SlideIn();
		GameObject.Find("ClothTable" + other).transform.localPosition = new Vector3(0, 100, 0);
		Drop("ClothTable" + other, "Basket");
		Assert.Equal(new Vector3(Slots[other - 1], -370, 0), At("ClothTable" + other));
		Assert.True(Find<Image>("DontLikePopup").enabled);
		Assert.True(bar.CharacterArray[character - 1].transform.GetChild(2).GetComponent<Image>().enabled);
		Assert.False(StaticVariables.ClothSelected);
		Engine.Run(1);
		Assert.False(Find<Image>("DontLikePopup").enabled);
		Assert.Equal("Untagged", GameObject.Find("ClothTable" + other).tag);

		// Her cloth sets ClothSelected and fills the basket with basket-kapra-N. Over 45 frames
		// table 3 never goes left of its slot at 82, and every table ends 653 to the right, so
		// table 1 ends at 435. The apron table's tween is then enabled.
		Drop("ClothTable" + own, "Basket");
		Assert.True(StaticVariables.ClothSelected);
		Assert.True(Find<Image>("LikePopup").enabled);
		Image basket = Find<Image>("BasketCloth");
		Assert.Same(Resources.Load<Sprite>("Stage-1/basket-kapra-" + character), basket.sprite);
		Assert.True(basket.enabled);
		float leftmost = float.MaxValue;
		for (int frame = 0; frame < 45; frame++, Engine.Run(0)) leftmost = System.Math.Min(leftmost, At("ClothTable3").x);
		Assert.Equal(82, leftmost, 1);
		Assert.Equal(Slots.Select(x => x + 653f), Enumerable.Range(1, 4).Select(t => At("ClothTable" + t).x));
		Assert.True(Find<TweenPosition>("apronTable").enabled);
	}

	[Fact]
	public void P4_ScissorsAndChalkGoToTheHandsThenTheApronCompletesTheStage()
	{
		Open(2);
		// Scissors reach the hand: the flag is set and the table is locked. After one step the
		// model's own image hides and child 0 shows.
		tools.BeginDrag(Rect("ScissorTablePrep"));
		Drop("Scissor", "HandCollider");
		Assert.True(StaticVariables.ScissorMoveToHand);
		Assert.Equal("NotMove", GameObject.Find("ScissorTablePrep").tag);
		Engine.Run(0);
		GameObject model = bar.CharacterArray[1];
		Assert.False(model.GetComponent<Image>().enabled);
		Assert.True(model.transform.GetChild(0).GetComponent<Image>().enabled);

		tools.BeginDrag(Rect("ChalkTablePrep"));
		// Placing the chalk shows its InHand image and frees the apron table. The apron drop
		// completes the stage between 1.4 s and 1.6 s.
		Drop("Chalk", "HandCollider2");
		Assert.True(GameObject.Find("Chalk").transform.GetChild(0).GetComponent<Image>().enabled);
		Assert.Equal("Untagged", GameObject.Find("apronTable").tag);

		tools.BeginDrag(Rect("apronTable"));
		Drop("apronTable", "ApronCollider");
		Assert.True(Find<Image>("Apron").enabled);
		Engine.Run(1.4f);
		Assert.False(StaticVariables.Level1Complete);
		Engine.Run(0.2f);
		Assert.True(StaticVariables.Level1Complete && StaticVariables.ApronMove);
		Assert.True(tools.CoinsPanel.activeSelf);

		// After Home and a fresh Open, the model's base image is back and child 0 is hidden, so
		// the scissor look does not carry over.
		tools.HomeButton();
		Engine.Run(0);
		Open(2);
		Assert.True(bar.CharacterArray[1].GetComponent<Image>().enabled);
		Assert.False(bar.CharacterArray[1].transform.GetChild(0).GetComponent<Image>().enabled);
	}

	[Fact]
	public void P5_TheCoinScreenCountsEveryStepEarnedAndAddsThemUp()
	{
		// All five flags earn 100 in total. The counter shows 30 at 1.5 s and 100 at 2 s. The 7
		// saved coins show as 07 at first and end as 107. Next stays disabled until counting ends,
		// every tick lights and an ad is requested. Confetti exists at 6.7 s and is gone by 6.9 s.
		Open(1);
		PlayerPrefs.SetInt("TotalCoins", 7);
		StaticVariables.SizeMeasure = StaticVariables.ClothSelected = StaticVariables.ScissorMoveToHand = true;
		StaticVariables.ApronMove = StaticVariables.Level1Complete = true;
		Engine.Run(0);
		Assert.True(tools.CoinsPanel.activeSelf);
		Assert.Equal("07", Find<Text>("TotalTopCoin").text);
		Engine.Run(1.5f);
		Assert.Equal("30", Find<Text>("CoinsGet").text);
		Assert.False(Find<Button>("CoinsNextButton").interactable);
		Engine.Run(0.5f);
		Assert.Equal("100", Find<Text>("CoinsGet").text);
		Assert.Equal(107, PlayerPrefs.GetInt("TotalCoins"));
		Assert.True(Find<Button>("CoinsNextButton").interactable);
		Assert.True(StaticVariables.isDoneLevel1);
		Assert.True(Enumerable.Range(1, 5).All(t => Find<Image>("Tick" + t).enabled));
		Assert.Contains("Heyzap interstitial show AdFail", Printed);
		Engine.Run(4.7f);
		Assert.True(GameObject.Find("Confetti"));
		Engine.Run(0.2f);
		Assert.False(GameObject.Find("Confetti"));
	}

	[Fact]
	public void P5_DoneOpensTheCoinScreenByHandCountingOnlyTheStepsDone()
	{
		Open(1);
		// With only measuring and cloth done, Done counts and saves 30, tick 4 stays off and
		// isDoneLevel1 stays false.
		StaticVariables.SizeMeasure = StaticVariables.ClothSelected = true;
		tools.DoneButtonPrep();
		Engine.Run(2);
		Assert.True(tools.CoinsPanel.activeSelf);
		Assert.Equal("30", Find<Text>("CoinsGet").text);
		Assert.Equal(30, PlayerPrefs.GetInt("TotalCoins"));
		Assert.False(Find<Image>("Tick4").enabled);
		Assert.False(StaticVariables.isDoneLevel1);
	}

	[Fact]
	public void S5_ATableItemFollowsTheFingerAndGoesBackButNotMoveItemsStay()
	{
		Open(1);
		SlideIn();
		// A NotMove table ignores the drag and stays on its slot. A draggable table under the
		// mouse at 400, 900 moves to 40, 260, which is the screen point minus 360 and 640. EndDrag
		// returns it to -68.
		GameObject.Find("ClothTable1").tag = "NotMove";
		tools.BeginDrag(Rect("ClothTable1"));
		Input.mousePosition = new Vector3(400, 900, 0);
		tools.Drag(Rect("ClothTable1"));
		Assert.Equal(new Vector3(-218, -370, 0), At("ClothTable1"));

		tools.BeginDrag(Rect("ClothTable2"));
		tools.Drag(Rect("ClothTable2"));
		Assert.Equal(40, At("ClothTable2").x, 3);
		Assert.Equal(260, At("ClothTable2").y, 3);
		tools.EndDrag(Rect("ClothTable2"));
		Assert.Equal(new Vector3(-68, -370, 0), At("ClothTable2"));
	}
}
