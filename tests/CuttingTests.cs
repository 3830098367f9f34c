/*
 * Plays stage 2, the cloth cutting, through TouchTools' drag handlers and checks that the tools
 * unlock in order: spray, iron, chalk, pins, scissors. The constructor builds a bare scene under
 * the names the scripts look up. Of the pieces, pin spots and scissor spots, only the first starts
 * with an enabled collider, and every tool table but the spray starts tagged NotMove. A test
 * begins a drag on a table and calls Drop in place of the physics trigger. It then moves the
 * finger with Stroke or lets time pass with Engine.Run, reading each table's tag as its lock.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class CuttingTests : Game
{
	/// <summary>
	/// The stage's TouchTools, owner of every drag and done handler the tests call.
	/// </summary>
	readonly TouchTools tools;
	/// <summary>
	/// Last finger x. It only grows, so each stroke continues right from where the previous one
	/// stopped.
	/// </summary>
	float mouseX;

	public CuttingTests()
	{
		tools = Stage(2);
		Scenes.Make("Cutting").AddComponent<ClothSetForCutting>();
		Scenes.Picture("Cloth");
		foreach (string piece in new[] { "LeftPiece", "RightPiece", "UpperPiece", "LowerPiece" })
			Target(piece, piece == "LeftPiece").AddComponent<Image>();
		GameObject spray = Item("SprayTable");
		Scenes.Picture("Spraying", spray, false);
		Scenes.Make("Mist", spray).AddComponent<ParticleEmitter>();
		Scenes.Make("Steam", Item("IronTable", true, "NotMove")).AddComponent<ParticleEmitter>();
		for (int n = 1; n <= 3; n++)
		{
			GameObject press = Target("Press" + n);
			press.AddComponent<Image>();
			Scenes.Picture("Wet", press, false);
			Target("waterSpray" + n).AddComponent<Image>();
		}
		Item("ChalkTable", true, "NotMove");
		Item("Chalk", false);
		// The four chalk lines start with nothing drawn.
		foreach (string side in new[] { "Left", "Right", "Uppert", "Lower" }) Scenes.Picture(side + "LineCut1").fillAmount = 0;
		Scenes.Make("LeftCentre").transform.localPosition = new Vector3(-200, 150, 0);
		Scenes.Make("RightCentre").transform.localPosition = new Vector3(200, 150, 0);
		Scenes.Make("UpperCentre").transform.localPosition = new Vector3(0, 300, 0);
		Item("PinBoxTable", true, "NotMove");
		Item("Pin", false);
		for (int n = 1; n <= 8; n++)
		{
			Scenes.Picture("Pin" + n, null, false);
			// Spots pair up per pin: n = 1 gives Pin1Collide1, n = 2 Pin1Collide2, n = 3
			// Pin2Collide1, and so on up to n = 8, which gives Pin4Collide2; only the first is
			// open.
			Target("Pin" + (n + 1) / 2 + "Collide" + (2 - n % 2), n == 1);
		}
		Item("ScissorTable", true, "NotMove");
		Item("Scissor", false);
		Scenes.Picture("ScissorPart1", null, false);
		// ScissorPart2 starts locked; K5 expects that tag back after each cut.
		Scenes.Picture("ScissorPart2", null, false).tag = "NotMove";
		foreach (string side in new[] { "Left", "Right", "Upper", "Lower" }) Target(side + "ScissorCollide", side == "Left");
		Engine.Run(0);
	}

	/// <summary>Drag events on the item, the finger moving right, until done (at most 300).</summary>
	int Stroke(Action<RectTransform> handler, string item, Func<bool> done)
	{
		int events = 0;
		// done() is checked before each event, and the cap of 300 ends a stroke that never
		// finishes, which then fails the count range.
		for (; events < 300 && !done(); events++)
		{
			// Each event moves the finger one pixel right at a fixed y of 500, so the count equals
			// the pixels dragged.
			Input.mousePosition = new Vector3(++mouseX, 500, 0);
			handler(Rect(item));
		}
		Engine.Run(0);
		return events;
	}

	static float Fill(string line) => Find<Image>(line).fillAmount;

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	public void K1_ClothAndPiecesAreTheSelectedCharacters(int character)
	{
		StaticVariables.CharacterSelected = character;
		// A second ClothSetForCutting is made after CharacterSelected is set, so it reads the
		// chosen character.
		Scenes.Make("Cutting").AddComponent<ClothSetForCutting>();
		Engine.Run(0);
		string[] pieces = { "Cloth", "UpperPiece", "LeftPiece", "RightPiece", "LowerPiece" };
		// Suffix per piece, in order: for character 2, LeftPiece expects Stage-2/2-2-1 and Cloth
		// expects Stage-2/2.
		string[] files = { "", "-3", "-2-1", "-2-2", "-1" };
		for (int i = 0; i < 5; i++) Assert.Same(Resources.Load<Sprite>("Stage-2/" + character + files[i]), Find<Image>(pieces[i]).sprite);
	}

	[Fact]
	public void K2_SprayThenIronTheThreeSpotsEachUnlockingTheNextTool()
	{
		for (int n = 1; n <= 3; n++)
		{
			tools.BeginDrag(Rect("SprayTable"));
			Drop("SprayTable", "Press" + n);
			// While a spray runs the table is locked and the mist emits; one step later the press
			// spot has lost its collider.
			Assert.Equal("NotMove", GameObject.Find("SprayTable").tag);
			Assert.True(GameObject.Find("Mist").GetComponent<ParticleEmitter>().emit);
			Engine.Run(0);
			Assert.Null(Find<BoxCollider2D>("Press" + n));
			// By 1.1 s the table is back at (-250, 10, 0) and unlocked, except after the third
			// spray, which unlocks the iron instead.
			Engine.Run(1.1f);
			Assert.Equal(new Vector3(-250, 10, 0), At("SprayTable"));
			Assert.Equal(n < 3 ? "Untagged" : "NotMove", GameObject.Find("SprayTable").tag);
		}
		Assert.True(StaticVariables.SprayDone);
		Assert.Equal("Untagged", GameObject.Find("IronTable").tag);
		for (int n = 1; n <= 3; n++)
		{
			tools.BeginDrag(Rect("IronTable"));
			Drop("IronTable", "waterSpray" + n);
			Assert.Equal("NotMove", GameObject.Find("IronTable").tag);
			// Each ironing ends within 1.5 s, with the table at (-100, -12, 0) and the steam off.
			Engine.Run(1.5f);
			Assert.Equal(new Vector3(-100, -12, 0), At("IronTable"));
			Assert.False(GameObject.Find("Steam").GetComponent<ParticleEmitter>().emit);
		}
		Assert.True(StaticVariables.IronDone);
		Assert.Equal("Untagged", GameObject.Find("ChalkTable").tag);
	}

	[Fact]
	public void K3_ChalkDrawsLeftRightUpperThenLowerLineAndUnlocksThePins()
	{
		string[] pieces = { "LeftPiece", "RightPiece", "UpperPiece", "LowerPiece" };
		string[] lines = { "LeftLineCut1", "RightLineCut1", "UppertLineCut1", "LowerLineCut1" };
		for (int i = 0; i < 4; i++)
		{
			// Unlocked by hand each round, so every line starts from a draggable table whatever
			// the previous round left.
			GameObject.Find("ChalkTable").tag = "Untagged";
			tools.BeginDrag(Rect("ChalkTable"));
			Drop("Chalk", pieces[i]);
			Assert.Equal("Untagged", GameObject.Find("Chalk").tag);
			// Dropping the chalk on a piece opens the next piece's collider.
			if (i < 3) Assert.True(Find<BoxCollider2D>(pieces[i + 1]).enabled);
			if (i == 3)
			{
				// A move 50 pixels left of the last x draws nothing on the lower line; mouseX is
				// not changed, so the next stroke resumes to the right of it.
				Input.mousePosition = new Vector3(mouseX - 50, 500, 0);
				tools.ChalkDrag(Rect("Chalk"));
				Assert.Equal(0, Fill(lines[3]));
			}
			// The first three lines fill completely in 100 or 101 one-pixel events, about 0.01 per
			// pixel; the lower line is done at 0.9 after 90 or 91.
			int events = Stroke(tools.ChalkDrag, "Chalk", () => Fill(lines[i]) >= (i < 3 ? 1 : 0.9f));
			Assert.Equal("NotMove", GameObject.Find("Chalk").tag);
			Assert.InRange(events, i < 3 ? 100 : 90, i < 3 ? 101 : 91);
			// Later lines stay empty, and ChalkDotsDone turns true only with the fourth line.
			Assert.True(lines.Skip(i + 1).All(line => Fill(line) == 0));
			Assert.Equal(i == 3, StaticVariables.ChalkDotsDone);
			Engine.Run(0.5f);
		}
		Assert.Equal("Untagged", GameObject.Find("PinBoxTable").tag);
		Assert.Equal("NotMove", GameObject.Find("ChalkTable").tag);
	}

	[Fact]
	public void K4_EightPinsInOrderThenTheScissorTableUnlocks()
	{
		for (int n = 1; n <= 8; n++)
		{
			string spot = "Pin" + (n + 1) / 2 + "Collide" + (2 - n % 2);
			// Each spot is already open before its pin lands, so the previous drop must have
			// opened it.
			Assert.True(Find<BoxCollider2D>(spot).enabled);
			Assert.False(StaticVariables.PinsAttachToClothes);
			tools.BeginDrag(Rect("PinBoxTable"));
			Drop("Pin", spot);
			Assert.True(Find<Image>("Pin" + n).enabled);
			Assert.Equal("NotMove", GameObject.Find("PinBoxTable").tag);
			Engine.Run(0.5f);
		}
		// Only the eighth pin sets the flag and unlocks the scissor table.
		Assert.True(StaticVariables.PinsAttachToClothes);
		Assert.Equal("Untagged", GameObject.Find("ScissorTable").tag);
		Assert.Equal("NotMove", GameObject.Find("PinBoxTable").tag);
	}

	[Fact]
	public void K5_FourCutsInOrderEndTheStageAndTheCoinScreenCounts200()
	{
		// Earlier tools are marked done so the scissors work without replaying them.
		StaticVariables.SprayDone = StaticVariables.IronDone = StaticVariables.ChalkDotsDone = StaticVariables.PinsAttachToClothes = true;
		string[] sides = { "Left", "Right", "Upper", "Lower" };
		// Events each cut takes, counted on from where the previous cut left the finger; each may
		// take one more.
		int[] strokes = { 97, 102, 100, 116 };
		for (int i = 0; i < 4; i++)
		{
			GameObject.Find("ScissorTable").tag = "Untagged";
			tools.BeginDrag(Rect("ScissorTable"));
			Drop("Scissor", sides[i] + "ScissorCollide");
			Assert.Equal("NotMove", GameObject.Find("ScissorTable").tag);
			// A cut ends when its piece image is hidden; ScissorPart2 is the part dragged, and it
			// locks after each cut.
			int events = Stroke(tools.ScissorDrag, "ScissorPart2", () => !Find<Image>(sides[i] + "Piece").enabled);
			Assert.Equal("NotMove", GameObject.Find("ScissorPart2").tag);
			Assert.InRange(events, strokes[i], strokes[i] + 1);
			Assert.Equal(i == 3, StaticVariables.LowerPieceCut);
			// The guide arrow shows after each of the first three cuts and hides after the last.
			Assert.Equal(i < 3, Find<Image>("PointArrow").enabled);
		}
		Assert.True(StaticVariables.ScissorCutDone && StaticVariables.isDoneLevel2);
		Assert.True(tools.CoinsPanel.activeSelf);
		// Within 2 s the coin screen shows and saves 200 on top of the empty start, and enables
		// its next button.
		Engine.Run(2);
		Assert.Equal("200", Find<Text>("CoinsGet").text);
		Assert.Equal(200, PlayerPrefs.GetInt("TotalCoins"));
		Assert.True(Find<Button>("CoinsNextButton").interactable);
	}

	[Fact]
	public void K5_DoneOpensTheCoinScreenByHand()
	{
		// With only the spray done, the Done button awards 20 coins, against 200 for the full
		// stage.
		StaticVariables.SprayDone = true;
		tools.DoneButtonCutting();
		Engine.Run(2);
		Assert.Equal("20", Find<Text>("CoinsGet").text);
		Assert.Equal(20, PlayerPrefs.GetInt("TotalCoins"));
	}
}
