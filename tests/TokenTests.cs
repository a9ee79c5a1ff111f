/*
 * Tests of token moves on board 1, driven through the Play helpers. Each test either starts a new
 * game or loads a saved layout with Board1, forces die faces with Play.Roll, clicks tokens and
 * waits. It then checks each token's status, step index and board index, its position, the sounds
 * played, the alert texture and the turn state in GameData. GameData is static, so each assertion
 * reads whatever the last roll and click left there.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Token moves on board 1, where yellow's route index i stands on cell i - 1 up to cell 50, then
/// its home column 68-72 and "End" at index 57; cell n is yellow when n % 4 == 2.
/// </summary>
public class TokenTests
{
	/// <summary>
	/// Loads a saved board-1 game with yellow to play and blue absent; red is absent unless given.
	/// Slot 0 says who plays the colour (1 player, 2 computer, 0 absent), and slots 1 to 4 are the
	/// step indexes of tokens 1 to 4.
	/// </summary>
	static void Board1(int[] yellow, int[] green, int[] red = null)
	{
		Play.Continue(1, "yellow", yellow, green, red ?? Play.Absent, Play.Absent);
	}

	[Fact]
	public void LaunchLeavesHomeOnADepartFaceAndSixRollsAgain()
	{
		Play.Boot();
		Play.NewGame(1);
		// A six is a depart face, so all four yellow tokens still at home are pointed and can be
		// picked.
		Play.Roll(6);
		Assert.Equal("wait player choose", GameData.status);
		Assert.Equal(4, GameObject.FindGameObjectsWithTag("Player").Count(p => p.name.StartsWith("Yellow")));
		Assert.Equal(4, Play.Get<PointerScript>("Scripts")._activePointerObjArray.length);

		Play.Run("click YellowPlayer2", "wait 2");
		PlayerScript token = Play.Token("YellowPlayer2");
		// Leaving home puts the token on index 1, the start cell, which has board index 0 rather
		// than a route cell.
		Assert.Equal(("start", 1, 0), (token.status, token.myStepIndex, token.myBoardIndex));
		Assert.Equal(Play.Find("StepYStart").transform.position, token.transform.position);
		Assert.Contains("FXLaunch", Play.Played("AudioControler"));
		Assert.Equal(1, GameData.YStartNum);
		// A six keeps the turn with yellow, so it waits for another die.
		Assert.Equal(("yellow", "wait dice"), (GameData.activePlayer, GameData.status));
		Assert.Equal(0, Play.Get<PointerScript>("Scripts")._activePointerObjArray.length);
	}

	[Fact]
	public void WalkFollowsTheRouteAndPassesTheTurn()
	{
		Board1(new[] { 1, 1, 0, 0, 0, 0 }, new[] { 1, 20, 0, 0, 0, 0 });
		// Index 1 plus 3 is index 4, which is cell 3 by the i - 1 rule; each step plays one step
		// sound, hence three.
		Play.Roll(3);
		// Only a token of the colour to play can be picked.
		Play.Run("click GreenPlayer1", "wait 2");
		Assert.Equal((20, "wait player choose"), (Play.Token("GreenPlayer1").myStepIndex, GameData.status));
		Play.Run("click YellowPlayer1", "wait 2");
		PlayerScript token = Play.Token("YellowPlayer1");
		Assert.Equal(("move", 4, 3), (token.status, token.myStepIndex, token.myBoardIndex));
		Assert.Equal(Play.Find("Step3").transform.position, token.transform.position);
		Assert.Equal(3, Play.Played("AudioMoveStep").Length);
		Assert.Equal("green", GameData.activePlayer);
		// A home token is not pointed on a face that does not depart, and can't be picked.
		Play.Roll(6);
		Play.Run("click YellowPlayer2", "wait 1");
		Assert.Equal(0, Play.Token("YellowPlayer2").myStepIndex);
	}

	[Fact]
	public void CaptureSendsOtherColoursHomeAndForgoesTheJump()
	{
		// Green's index 46 is cell 6, a yellow cell.
		Board1(new[] { 1, 2, 0, 0, 0, 0 }, new[] { 1, 46, 0, 0, 0, 0 });
		// Index 2 plus 5 is index 7, cell 6, where green stands. The capture takes the place of
		// the jump, so yellow stays on index 7.
		Play.Roll(5);
		Play.Run("click YellowPlayer1", "wait 2");
		Assert.Equal(7, Play.Token("YellowPlayer1").myStepIndex);
		PlayerScript green = Play.Token("GreenPlayer1");
		Assert.Equal(("home", 0, 0), (green.status, green.myStepIndex, green.myBoardIndex));
		Assert.Equal(Play.Find("PlayerG1").transform.position, green.transform.position);
		Assert.Contains("FXCrash", Play.Played("AudioControler"));
		Assert.Contains("FXSendHome", Play.Played("AudioControler"));
		Assert.Equal("warning_crash", Play.Texture("AlertMessage"));
		Assert.Contains(Engine.Scene, o => o.name == "CrashFX(Clone)");
	}

	[Fact]
	public void JumpGoesFourOnFromAnOwnColourCellAndCapturesWhereItLands()
	{
		// Cell 6 is yellow; the jump lands on cell 10, where green's index 50 stands.
		Board1(new[] { 1, 2, 0, 0, 0, 0 }, new[] { 1, 50, 0, 0, 0, 0 });
		// Index 2 plus 5 lands on yellow cell 6, and the jump goes on to cell 10, which is index
		// 11. Green's token there is sent home.
		Play.Roll(5);
		Play.Run("click YellowPlayer1", "wait 2");
		PlayerScript token = Play.Token("YellowPlayer1");
		Assert.Equal((11, 10), (token.myStepIndex, token.myBoardIndex));
		Assert.Equal(Play.Find("Step10").transform.position, token.transform.position);
		Assert.Contains("FXJump", Play.Played("AudioControler"));
		Assert.Equal("home", Play.Token("GreenPlayer1").status);
	}

	[Fact]
	public void FlightCrossesToItsEndAndCapturesOnTheCrossedCell()
	{
		// Index 19 (cell 18) flies to index 31 (cell 30) across cell 60, red's index 54; green's
		// index 18 is cell 30.
		Board1(new[] { 1, 15, 0, 0, 0, 0 }, new[] { 1, 18, 0, 0, 0, 0 }, new[] { 1, 54, 0, 0, 0, 0 });
		// Index 15 plus 4 is index 19, the flight's start; it crosses cell 60 and ends on cell 30.
		Play.Roll(4);
		Play.Run("click YellowPlayer1", "wait 2");
		PlayerScript token = Play.Token("YellowPlayer1");
		Assert.Equal((31, 30), (token.myStepIndex, token.myBoardIndex));
		Assert.Equal("home", Play.Token("RedPlayer1").status);
		Assert.Equal("home", Play.Token("GreenPlayer1").status);
	}

	[Fact]
	public void DestinationTakesAnExactCountAndLeftOverStepsWalkBack()
	{
		Board1(new[] { 1, 55, 55, 0, 0, 0 }, new[] { 1, 0, 0, 0, 0, 0 });
		// Index 55 plus 4 overshoots End (57) by 2: two steps reach 57 and the two left over walk
		// back to 55.
		Play.Roll(4);
		Play.Run("click YellowPlayer1", "wait 2");
		Assert.Equal(("move", 55), (Play.Token("YellowPlayer1").status, Play.Token("YellowPlayer1").myStepIndex));

		// Green can't leave home on a 1: its turn passes.
		Play.Roll(1);
		Assert.Equal("warning_pass", Play.Texture("AlertMessage"));
		// Index 55 plus 2 reaches 57 exactly, so the token wins and returns to its home slot
		// PlayerY2.
		Play.Roll(2);
		Play.Run("click YellowPlayer2", "wait 2");
		PlayerScript token = Play.Token("YellowPlayer2");
		Assert.Equal(("win", 57, 0), (token.status, token.myStepIndex, token.myBoardIndex));
		Assert.Equal(Play.Find("PlayerY2").transform.position, token.transform.position);
		Assert.Equal(1, GameData.YEndNum);
		Assert.Contains("FXWinHome", Play.Played("AudioControler"));
		Assert.Contains(Engine.Scene, o => o.name == "WinPlayerPointer(Clone)");
		Assert.Equal(token.transform.position, Engine.Scene.First(o => o.name == "WinToHomeFX(Clone)").transform.position);
		Assert.Equal("green", GameData.activePlayer);
	}

	[Fact]
	public void ThirdSixSendsTheColourHomeAndEndsTheTurn()
	{
		// Token 2 has already won at 57, while tokens 1 and 3 are on the route.
		Board1(new[] { 1, 2, 57, 30, 0, 0 }, new[] { 1, 0, 0, 0, 0, 0 });
		Play.Roll(6);
		Play.Run("click YellowPlayer1", "wait 2");
		Play.Roll(6);
		Play.Run("click YellowPlayer1", "wait 2");
		Assert.Equal(2, GameData.diceSix);
		// The third six in a row sends every yellow token that has not won back home. The six
		// count is reset, and the turn passes to green.
		Play.Roll(6, 4);
		Assert.Equal(new[] { "home", "win", "home", "home" }, new[] { 1, 2, 3, 4 }.Select(i => Play.Token("YellowPlayer" + i).status));
		Assert.Equal("warning_retreat", Play.Texture("AlertMessage"));
		Assert.Equal(("green", 0), (GameData.activePlayer, GameData.diceSix));
	}
}
