using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Slips in whose turn the computer plays, a flight near a route's end and tied ranks, each through
/// the start.
/// </summary>
public class SlipTests
{
	[Fact]
	public void TheComputerPlaysTheTurnsOfItsOwnColourWhenAnEarlierColourIsAbsent()
	{
		// Yellow absent, green a player, red the computer.
		Play.Continue(1, "green", Play.Absent, new[] { 1, 2, 0, 0, 0, 0 }, new[] { 2, 0, 0, 0, 0, 0 }, Play.Absent);
		Play.Run("wait 1");
		Assert.Equal("texture", Play.Texture("AlertMessage"));
		Play.Roll(3);
		Assert.Equal(("wait player choose", 2), (GameData.status, Play.Token("GreenPlayer1").myStepIndex));
		Play.Run("click GreenPlayer1", "wait 20");
		Assert.Equal(5, Play.Token("GreenPlayer1").myStepIndex);
		// Red rolled its own die, and the turn came back to green.
		Assert.NotEmpty(Play.Played("AudioDice"));
		Assert.Equal(("green", "wait dice"), (GameData.activePlayer, GameData.status));
	}

	[Fact]
	public void ABoardWithNoFlightHasNoneAfterBoardOne()
	{
		Play.Boot();
		Play.NewGame(1);
		// Board 2: yellow's index 19 is cell 24, red; its route ends at index 27.
		Play.Continue(2, "yellow", new[] { 1, 18, 0, 0, 0, 0 }, new[] { 1, 0, 0, 0, 0, 0 }, Play.Absent, Play.Absent);
		Play.Roll(1);
		Play.Run("click YellowPlayer1", "wait 2");
		PlayerScript token = Play.Token("YellowPlayer1");
		Assert.Equal((19, 24, 0), (token.myStepIndex, token.myBoardIndex, token.jumpIndex));
	}

	[Fact]
	public void TiedScoresRankEachColourOnceAndThePlayersRankStaysWithinFour()
	{
		// Yellow (computer) finishes; green and red score 30 each; blue, the player, 0.
		Play.Continue(1, "yellow", new[] { 2, 57, 57, 57, 56, 0 }, new[] { 2, 10, 0, 0, 0, 0 }, new[] { 2, 10, 0, 0, 0, 0 }, new[] { 1, 0, 0, 0, 0, 0 });
		Play.Roll(1, 4);
		Assert.Equal(new[] { "iconYellow", "iconGreen", "iconRed", "iconBlue" }, new[] { 1, 2, 3, 4 }.Select(i => Play.Texture("Rank" + i)));
		Assert.Equal(4, PlayerPrefsX.GetIntArray("stagerank")[1]);
		Play.Boot(keepPrefs: true);
		Assert.Equal("rankIcon4", Play.Material("BtnStage1/Rating"));
	}
}
