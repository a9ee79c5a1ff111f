using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

public class BoardTests
{
	static float Y(string name) { return Play.Find(name).transform.position.y; }

	[Fact]
	public void EveryBoardOpensWithItsCellsRoutesTokensAndButtons()
	{
		Play.Boot();
		foreach (string board in Scenes.Boards)
		{
			Play.Run("click BtnNew");
			Play.NewGame(int.Parse(board.Substring(5)));
			Play.Run("wait 1");
			for (int cell = 1; cell < GameData.totalStep; cell++)
			{
				string colour = (string)GameData.stepColorArray[cell];
				Assert.Equal(colour == "grey" ? "material" : "mat" + char.ToUpper(colour[0]) + colour.Substring(1), Play.Material("Step" + cell + "/Box"));
			}
			Assert.Equal("matGreenD", Play.Material("PlayerG3/Box"));
			Assert.Equal(8, GameObject.FindGameObjectsWithTag("Player").Length);
			Assert.Equal(Play.Find("PlayerG3").transform.position, Play.Find("GreenPlayer3").transform.position);
			// Every colour's route runs from home to an end tag, as long as the others'.
			foreach (UnityScript.Lang.Array route in new[] { GameData.stepGreenArray, GameData.stepRedArray, GameData.stepBlueArray })
				Assert.Equal((GameData.stepYellowArray.length, "Home"), (route.length, route[0]));
			Assert.StartsWith("End", (string)GameData.stepYellowArray[GameData.stepYellowArray.length - 1]);
			Assert.True(Play.Find("DiceSurroundingPointer").activeSelf);
			Assert.Equal("MatYellow", Play.Material("DiceBase"));
			Assert.Equal(("texNormal", "texUnlock"), (Play.Texture("BtnSpeed"), Play.Texture("BtnViewLock")));
			Assert.Equal("texture", Play.Texture("AlertMessage"));
			Assert.Equal("wait dice", GameData.status);
			Play.Boot(keepPrefs: true);
		}
		// The computer plays first: a start alert.
		Play.NewGame(3, "CPAA");
		Play.Run("wait 1");
		Assert.Equal("warning_setting_start_e", Play.Texture("AlertMessage"));
	}

	[Fact]
	public void TheDieRollsOnATapAndTheFaceThatLandsUpIsRead()
	{
		Play.Boot();
		Play.NewGame(6);
		Play.Run("click Dice");
		Assert.Equal("dice rolling", GameData.status);
		Play.Run("click Dice", "wait 3");
		Transform die = Play.Find("Dice").transform;
		int[] faces = { 5, 2, 4, 3, 6, 1 };
		Vector3[] axes = { die.forward, die.forward * -1, die.right, die.right * -1, die.up, die.up * -1 };
		int up = faces[Enumerable.Range(0, 6).First(i => Vector3.Dot(axes[i], Vector3.up) > 0.99f)];
		Assert.Equal(up, Play.Get<DiceScript>("Scripts").diceValue);
		Assert.Equal(7, Play.Played("AudioDice").Length);
		// Only a 6 lets a token leave home: it waits for a pick, any other face passes the turn.
		Assert.Equal(up == 6 ? "yellow" : "green", GameData.activePlayer);
	}

	[Fact]
	public void TheComputerPicksByDifficulty()
	{
		// Yellow, the computer, rolls 2: token 1 can capture green on cell 3 (green's index 43),
		// token 2 can reach the destination, token 3 could leave home.
		int[] yellow = { 2, 2, 55, 0, 0, 0 }, green = { 1, 43, 0, 0, 0, 0 };
		Play.Continue(1, "yellow", yellow, green, Play.Absent, Play.Absent, 0, 2, 0, 0, 0, 0);
		GameData.AI = "hard";
		Play.Roll(2);
		Assert.Equal(("move", 4), (Play.Token("YellowPlayer1").status, Play.Token("YellowPlayer1").myStepIndex));
		Assert.Equal("home", Play.Token("GreenPlayer1").status);

		Play.Continue(1, "yellow", yellow, green, Play.Absent, Play.Absent, 0, 2, 0, 0, 0, 0);
		GameData.AI = "normal";
		Play.Roll(2);
		Assert.Equal("win", Play.Token("YellowPlayer2").status);
		Assert.Equal(2, Play.Token("YellowPlayer1").myStepIndex);

		// With nothing to finish or jump, normal launches.
		Play.Continue(1, "yellow", new[] { 2, 2, 0, 0, 0, 0 }, green, Play.Absent, Play.Absent, 0, 0, 0, 0, 0, 6);
		GameData.AI = "normal";
		Play.Roll(6);
		Assert.Equal(1, Play.Token("YellowPlayer2").myStepIndex);
	}

	[Fact]
	public void AFinishedColourIsSkipped()
	{
		Play.Continue(2, "yellow", new[] { 1, 0, 0, 0, 0, 0 }, new[] { 1, 27, 27, 27, 27, 1 }, new[] { 1, 0, 0, 0, 0, 0 }, Play.Absent);
		Play.Roll(1);
		Assert.Equal("red", GameData.activePlayer);
	}

	[Fact]
	public void GameOverRanksSavesAndContinuesWhileTwoColoursAreUnfinished()
	{
		int[] yellow = { 1, 57, 57, 57, 56, 0 };
		Play.Continue(1, "yellow", yellow, new[] { 2, 10, 0, 0, 0, 0 }, new[] { 2, 0, 0, 0, 0, 0 }, Play.Absent);
		Play.Roll(1);
		Play.Run("click YellowPlayer4", "wait 3");
		Assert.Equal(0, Y("GameOver"), 3);
		Assert.Equal(("iconYellow", "iconGreen", "iconRed", "iconX"), (Play.Texture("Rank1"), Play.Texture("Rank2"), Play.Texture("Rank3"), Play.Texture("Rank4")));
		Assert.Equal(("6000", "30"), (Play.Get<GUIText>("RankTxt1").text, Play.Get<GUIText>("RankTxt2").text));
		Assert.Equal(1, PlayerPrefsX.GetIntArray("stagerank")[1]);
		Assert.Contains("AudioGameOver", Play.Played("AudioGameOver"));
		Play.Run("click BtnCloseMenuGO", "wait 1");
		Assert.Equal(-1, Y("GameOver"), 3);
		Assert.Equal("green", GameData.activePlayer);

		// One colour left unfinished: no continuing, only quitting to Home, which shows the rank.
		Play.Continue(1, "yellow", yellow, new[] { 2, 10, 0, 0, 0, 0 }, Play.Absent, Play.Absent);
		Play.Roll(1);
		Play.Run("click YellowPlayer4", "wait 3");
		Assert.Null(Play.Find("BtnCloseMenuGO"));
		Play.Run("click BtnQuitGO", "wait 1");
		Assert.Equal(GlobalLanguage.PopupHome_e, Play.Get<GUIText>("PopupMessage").text);
		Play.Run("click BtnPopupYes", "wait 1");
		Assert.Equal("Home", Application.loadedLevelName);
		Assert.Equal("rankIcon1", Play.Material("BtnStage1/Rating"));
	}

	[Fact]
	public void EachMoveIsSavedAndContinueRestoresIt()
	{
		Play.Boot();
		Play.NewGame(1);
		Play.Run("drag 0 -100", "wait 0.5");
		Vector3 view = Play.Find("Main Camera").transform.position;
		Play.Roll(6);
		Play.Run("click YellowPlayer1", "wait 2");
		Play.Roll(3);
		Play.Run("click YellowPlayer1", "wait 2");
		Assert.Equal(new[] { 1, 4, 0, 0, 0, 0 }, PlayerPrefsX.GetIntArray("playerYStepIndex"));
		Assert.Equal("green", PlayerPrefs.GetString("activePlayer"));

		Play.Boot(keepPrefs: true);
		Play.Run("click BtnContinue", "wait 1.5");
		Assert.Equal(("Stage1", "green"), (Application.loadedLevelName, GameData.activePlayer));
		Assert.Equal(new[] { 4, 0, 0, 0 }, new[] { 1, 2, 3, 4 }.Select(i => Play.Token("YellowPlayer" + i).myStepIndex));
		Assert.Equal(Play.Find("Step3").transform.position, Play.Find("YellowPlayer1").transform.position);
		Assert.Equal(new[] { 0, 0, 0, 0, 0, 6 }, GameData.diceToLaunchArray);
		Play.Near(view, Play.Find("Main Camera").transform.position);
	}

	[Fact]
	public void TheMenuOpensClosesAndSetsSoundLanguageAndDifficulty()
	{
		Play.Boot();
		Play.NewGame(1);
		Play.Run("click BtnOpenMenu", "wait 1");
		Assert.Equal((true, 0f), (GameData.menuIsOpen, Y("Menu")));
		Assert.Equal(("texActive", GlobalLanguage.GameMenu_AI_Normal_e), (Play.Texture("BtnOpenMenu"), Play.Get<GUIText>("menulabel_AI").text));
		Play.Run("click Dice");
		Assert.Equal("wait dice", GameData.status);

		Play.Run("click BtnSound");
		Assert.Equal((0f, "btnTexSoundOff", "no"), (AudioListener.volume, Play.Texture("BtnSound"), PlayerPrefs.GetString("sound")));
		Play.Run("click BtnLanguage");
		Assert.Equal((GlobalLanguage.GameMenu_quit_c, "BtnLangChinese"), (Play.Get<GUIText>("menulabel_quit").text, Play.Texture("BtnLanguage")));
		Play.Run("click BtnAI", "click BtnAI");
		Assert.Equal(("easy", "easy", GlobalLanguage.GameMenu_AI_Easy_c), (GameData.AI, PlayerPrefs.GetString("ai"), Play.Get<GUIText>("menulabel_AI").text));

		Play.Run("click BtnOpenMenu", "wait 1");
		Assert.Equal((false, -1f, "texNormal"), (GameData.menuIsOpen, Y("Menu"), Play.Texture("BtnOpenMenu")));
		Play.Run("click BtnOpenMenu", "click BtnCloseMenu", "wait 1");
		Assert.Equal((false, -1f, "texNormal"), (GameData.menuIsOpen, Y("Menu"), Play.Texture("BtnOpenMenu")));
	}

	[Fact]
	public void TheGuideTurnsItsSeventeenPagesInTheLanguage()
	{
		Play.Boot();
		Play.NewGame(1);
		Play.Run("click BtnOpenMenu", "click BtnGuide", "wait 1");
		Assert.Equal((true, 0f), (GameData.popupIsOpen, Y("GuideGroup")));
		Assert.Equal(GlobalLanguage.GuideTextArray_e[0], Play.Get<GUIText>("GuideText").text);
		for (int page = 2; page < 20; page++) Play.Run("click GuideBtnNext", "wait 1");
		Assert.Equal(("Thank You", GlobalLanguage.GuideText17_e, "Pic17"), (Play.Get<GUIText>("GuideHeader").text, Play.Get<GUIText>("GuideText").text, Play.Get<GUITexture>("GuidePic").texture.name));
		Assert.Equal(0, Play.Find("GuidePage").transform.position.x, 3);
		Play.Run("click GuideBtnPrev", "wait 1");
		Assert.Equal(GlobalLanguage.GuideHeaderArray_e[15], Play.Get<GUIText>("GuideHeader").text);
		Play.Run("click GuideBtnClose", "wait 1", "click BtnLanguage", "click BtnGuide", "wait 1", "click GuideBtnNext", "wait 1");
		Assert.Equal(GlobalLanguage.GuideTextArray_c[16], Play.Get<GUIText>("GuideText").text);
		Play.Run("click GuideBtnClose", "wait 1");
		Assert.Equal((false, -1f), (GameData.popupIsOpen, Y("GuideGroup")));
	}

	[Fact]
	public void PopupsAskThenQuitOpenTheirAddressOrOnlyPrintTheUnlock()
	{
		Play.Boot();
		Play.NewGame(1);
		Play.Run("click BtnOpenMenu", "click BtnRate", "wait 1");
		Assert.Equal((true, 0f, GlobalLanguage.PopupRate_e), (GameData.popupIsOpen, Y("Popup"), Play.Get<GUIText>("PopupMessage").text));
		Play.Run("click BtnPopupNo", "wait 1");
		Assert.Equal((false, 1f), (GameData.popupIsOpen, Y("Popup")));
		Assert.DoesNotContain("OpenURL", Play.Out.ToString());
		Play.Run("click BtnRate", "click BtnPopupYes", "click BtnJalmedex", "click BtnPopupYes");
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.app", Play.Out.ToString());
		Assert.Contains("OpenURL https://www.studio.example", Play.Out.ToString());
		Play.Run("click BtnUnlock", "wait 1");
		Assert.Equal(GlobalLanguage.PopupUnlock_e, Play.Get<GUIText>("PopupMessage").text);
		Play.Out.GetStringBuilder().Clear();
		Play.Run("click BtnPopupYes");
		Assert.Equal("Unlock Process", Play.Out.ToString().Split('\n')[0].Trim());
		Assert.DoesNotContain("OpenURL", Play.Out.ToString());
		Play.Run("click BtnQuit", "click BtnPopupYes", "wait 1");
		Assert.Equal("Home", Application.loadedLevelName);
	}

	[Fact]
	public void SpeedAndViewLockSwitchAndAreSaved()
	{
		Play.Boot();
		Play.NewGame(1);
		Play.Run("click BtnSpeed", "click BtnViewLock");
		Assert.Equal(("fast", "texFast", "yes", "texLocked"), (PlayerPrefs.GetString("speed"), Play.Texture("BtnSpeed"), PlayerPrefs.GetString("viewlock"), Play.Texture("BtnViewLock")));
		Vector3 view = Play.Find("Main Camera").transform.position;
		Play.Run("drag 100 100", "pinch 300");
		Assert.Equal(view, Play.Find("Main Camera").transform.position);
		// Fast: a step takes 0.1 s.
		Play.Roll(6);
		Play.Run("click YellowPlayer1", "wait 0.2");
		Play.Roll(5, 0.3f);
		Play.Run("click YellowPlayer1", "wait 0.55");
		Assert.Equal(Play.Find("Step5").transform.position, Play.Find("YellowPlayer1").transform.position);
		Play.Boot(keepPrefs: true);
		Play.Run("click BtnContinue", "wait 1.5");
		Assert.Equal(("texFast", "texLocked"), (Play.Texture("BtnSpeed"), Play.Texture("BtnViewLock")));
	}

	[Fact]
	public void OneFingerOrbitsAndTwoFingersZoomWithinBounds()
	{
		Play.Boot();
		Play.NewGame(1);
		Transform cam = Play.Find("Main Camera").transform;
		Vector3 centre = new Vector3(0, -4, 0);
		Play.Near(new Vector3(0, 13, 0), cam.position);
		Play.Run("drag 0 -300");
		Assert.True(cam.position.z > 1);
		Play.Run("show Main Camera");
		Assert.Contains("Main Camera active=True position=" + cam.position, Play.Out.ToString());
		Assert.Equal(17, (cam.position - centre).Magnitude(), 3);
		Play.Run("pinch 3000");
		Assert.Equal(10, (cam.position - centre).Magnitude(), 3);
		Play.Run("pinch -150");
		Assert.Equal(11, (cam.position - centre).Magnitude(), 3);
		Play.Run("pinch -3000");
		Assert.Equal(20, (cam.position - centre).Magnitude(), 3);
	}

	[Fact]
	public void TheRouteGuideWalksTheCurrentColoursRoute()
	{
		Play.Continue(12, "green", Play.Absent, new[] { 1, 0, 0, 0, 0, 0 }, new[] { 1, 0, 0, 0, 0, 0 }, Play.Absent);
		Play.Run("click BtnPathGuide");
		GameObject orb = Play.Find("PointerPathGuide");
		Assert.Equal(Play.Find("StepGStart").transform.position, orb.transform.position);
		// Green's route, GStart to EndG, at a 0.2 s move an entry; the orb rests 2 s at the end.
		Play.Run("wait 3");
		Assert.Equal(Play.Find("StepEndG").transform.position, orb.transform.position);
		Assert.True(orb.activeSelf);
		Play.Run("wait 2");
		Assert.False(orb.activeSelf);
		// Pressed and released with the pointer left on it, then pressed again once the menu is open.
		GameObject button = Play.Find("BtnPathGuide");
		button.SendMessage("OnMouseDown", null);
		button.SendMessage("OnMouseUp", null);
		Play.Run("wait 5", "click BtnOpenMenu", "wait 1");
		button.SendMessage("OnMouseDown", null);
		button.SendMessage("OnMouseUp", null);
		Play.Run("wait 1");
		Assert.False(orb.activeSelf);
	}

	[Fact]
	public void AlertsSlideInAndOutInTheColourAndLanguage()
	{
		Play.Boot();
		Play.NewGame(1);
		Play.Run("click BtnOpenMenu", "click BtnSound", "wait 1.2");
		Assert.Equal(("BackgroundSetting", "warning_setting_soundoff_e", 0f), (Play.Texture("AlertBackground"), Play.Texture("AlertMessage"), Y("AlertBoard")));
		Play.Run("wait 3");
		Assert.Equal(0.2f, Y("AlertBoard"), 3);
		Play.Run("click BtnLanguage", "click BtnOpenMenu", "wait 1");
		Assert.Equal("warning_setting_language_c", Play.Texture("AlertMessage"));
		Play.Roll(1);
		Assert.Equal(("BackgroundYellow", "warning_pass_c"), (Play.Texture("AlertBackground"), Play.Texture("AlertMessage")));
	}

	[Fact]
	public void EachEventPlaysItsClipAndSoundOffMutes()
	{
		Play.Boot();
		Play.NewGame(1);
		Assert.Equal(new[] { "AudioGameStart" }, Play.Played("AudioGameStart"));
		Play.Roll(6);
		Play.Run("click YellowPlayer1", "wait 2");
		Play.Roll(1);
		Play.Run("click YellowPlayer1", "wait 2");
		Play.Roll(1);
		Play.Run("click BtnOpenMenu", "wait 1", "click BtnOpenMenu");
		Assert.Equal(new[] { "FXDiceOut6", "FXLaunch", "FXBonusMove", "FXDiceOut", "FXDiceOut", "FXPass", "FXBtn", "FXMenuOpen", "FXBtn", "FXMenuClose" },
			Play.Played("AudioControler").Where(c => c != "clip"));
		Assert.Equal(new[] { "AudioMoveStep" }, Play.Played("AudioMoveStep"));
		Assert.Equal(1f, AudioListener.volume);
		Play.Run("click BtnOpenMenu", "click BtnSound");
		Assert.Equal(0f, AudioListener.volume);
	}

	[Fact]
	public void TheFrameCounterAveragesOverEachInterval()
	{
		Play.Boot();
		Play.NewGame(10);
		Play.Run("wait 1.1");
		float fps = (float)typeof(FPS).GetField("fps", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Play.Get<FPS>("FPS"));
		Assert.Equal(60, fps, 1);
	}

	[Fact]
	public void TestDataSavesAFixedLateGameInPlaceOfTheSave()
	{
		Play.Boot();
		Play.NewGame(4);
		Play.Flow.TestData();
		Assert.Equal((1, "yes"), (PlayerPrefs.GetInt("stage"), PlayerPrefs.GetString("record")));
		Assert.Equal(new[] { 0, 0, 14, 5, 0, 0 }, PlayerPrefsX.GetIntArray("playerBStepIndex"));
		Play.Boot(keepPrefs: true);
		Play.Run("click BtnContinue", "wait 1.5");
		Assert.Equal(("Stage1", 3), (Application.loadedLevelName, GameData.YEndNum));
		Assert.Equal(new[] { "win", "win", "win", "move" }, new[] { 1, 2, 3, 4 }.Select(i => Play.Token("YellowPlayer" + i).status));
		Assert.Equal(new[] { 0, 12, 10, 24, 0, 6 }, GameData.diceToLaunchArray);
		Assert.Null(Play.Find("BluePlayer1"));
	}
}

static class VectorLength
{
	public static float Magnitude(this Vector3 v) { return (float)System.Math.Sqrt(Vector3.Dot(v, v)); }
}
