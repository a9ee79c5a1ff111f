// The scenes, in place of the engine's scene files: each builder makes the objects that the scripts
// find by name or that their fields point at, puts the scripts where their lookups show they
// belong, and fills the fields. Art, sound and materials are blank placeholders named after their
// fields.
using System;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Each stage name is registered to the same Board builder, so every stage gets an identical
	/// scene, and Home makes one "Btn" plus name button for each entry.
	/// </summary>
	public static readonly string[] Boards = { "Stage1", "Stage2", "Stage3", "Stage4", "Stage5", "Stage6", "Stage10", "Stage11", "Stage12" };

	/// <summary>
	/// Run this before the first level load, because Engine.Load looks up the pending name among
	/// the registered builders and only prints that the level couldn't be loaded when none matches.
	/// </summary>
	public static void Register()
	{
		Engine.RegisterLevel("Home", Home);
		foreach (string board in Boards) Engine.RegisterLevel(board, Board);
	}

	/// <summary>
	/// The GameObject constructor already adds the object to the scene. While a level is being
	/// built, Engine.loading is set, so AddComponent wakes no script, and Load wakes them all once
	/// the builder returns. That is why the builders can fill script fields after Make.
	/// </summary>
	static GameObject Make(string name, GameObject parent, params Type[] components)
	{
		GameObject g = new GameObject(name);
		if (parent != null) g.transform.parent = parent.transform;
		// Blanks runs right after each AddComponent, so only the fields still null at that moment
		// get placeholders.
		foreach (Type type in components) Blanks(g.AddComponent(type));
		return g;
	}

	/// <summary>
	/// Returns the first component of T or of a subclass, and null when there is none.
	/// </summary>
	static T Get<T>(GameObject g) where T : Component { return g.GetComponent<T>(); }

	/// <summary>A blank placeholder for each empty material, texture and clip field.</summary>
	static void Blanks(Component c)
	{
		// Only null public fields are filled, and only when their type is an engine Object that is
		// neither a Component nor a GameObject. References to other objects stay null for the
		// builder to set.
		foreach (FieldInfo f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
			if (f.GetValue(c) == null && typeof(UnityEngine.Object).IsAssignableFrom(f.FieldType) && !typeof(Component).IsAssignableFrom(f.FieldType) && f.FieldType != typeof(GameObject))
			{
				// A field typed Texture receives a Texture2D, and each other type is created by
				// its parameterless constructor.
				UnityEngine.Object blank = (UnityEngine.Object)Activator.CreateInstance(f.FieldType == typeof(Texture) ? typeof(Texture2D) : f.FieldType);
				blank.name = f.Name;
				f.SetValue(c, blank);
			}
	}

	/// <summary>A sound player with its own clip.</summary>
	static GameObject Sound(string name, Type player)
	{
		GameObject g = Make(name, null, player);
		// Get returns null when the player type brought no AudioSource (as a RequireComponent
		// attribute makes AddComponent do), and this line would then fail.
		Get<AudioSource>(g).clip = new AudioClip { name = name };
		return g;
	}

	static void Home()
	{
		// HomeScript, HomeLanguage and GlobalData share the one "Scripts" object.
		GameObject scripts = Make("Scripts", null, typeof(HomeScript), typeof(HomeLanguage), typeof(GlobalData));
		HomeScript home = Get<HomeScript>(scripts);
		home.HomeMenu = Make("HomeMenu", null);
		Make("GameTitle", null);
		Make("NewGameLabelStage", null, typeof(Renderer));
		Make("LoadingMarker", null, typeof(HomeLoadingRotation));
		foreach (string label in new[] { "StageMessage", "NewGamePlayerMessage", "NewGameDiceMessage", "GameOptionGuide1", "GameOptionGuide2", "GameOptionGuide3", "NewGameAIMessage", "NewGameAIChoosen", "NewGameErrMessage" })
			Make(label, null, typeof(TextMesh));
		foreach (string button in new[] { "BtnNew", "BtnContinue", "BtnBackToHome", "BtnBackToStageSelection", "BtnStartGame", "BtnLanguage", "BtnSound" })
			Make("3DText", Make(button, null, typeof(GUIHomeBtn)), typeof(TextMesh));
		Make("JalmedexLogo", null, typeof(GUIHomeBtn));
		foreach (string board in Boards)
			Make("Rating", Make("Btn" + board, null, typeof(GUIHomeBtn)), typeof(Renderer));
		foreach (string seat in new[] { "Y", "G", "R", "B" })
		{
			Make("BtnNumPlayer" + seat, null, typeof(GUIPlayerActiveBtn));
			Make("BtnNumPlayer" + seat + "Label", null, typeof(Renderer));
		}
		// Makes BtnDiceToLaunch1 through BtnDiceToLaunch6.
		for (int face = 1; face < 7; face++) Make("BtnDiceToLaunch" + face, null, typeof(GUIDiceActiveBtn), typeof(Renderer));
		home.btnAIHard = Make("BtnAIHard", null, typeof(GUIAIBtn), typeof(Renderer));
		home.btnAINormal = Make("BtnAINormal", null, typeof(GUIAIBtn), typeof(Renderer));
		home.btnAIEasy = Make("BtnAIEasy", null, typeof(GUIAIBtn), typeof(Renderer));
		GameObject popup = Make("Popup", null, typeof(HomePopup));
		Make("PopupMessage", popup, typeof(GUIText));
		Make("BtnPopupYes", popup, typeof(HomePopUpBtn), typeof(GUITexture));
		Make("BtnPopupNo", popup, typeof(HomePopUpBtn), typeof(GUITexture));
		Make("HomeAudioControler", null, typeof(HomeAudioScript));
		Sound("HomeAudioButton", typeof(AudioSinglePlay));
	}

	static void Board()
	{
		GameObject scripts = Make("Scripts", null, typeof(GameData), typeof(FlowControl), typeof(PointerScript), typeof(DiceScript), typeof(StepScript), typeof(GlobalData), typeof(GlobalLanguage));
		Make("FPS", null, typeof(FPS));
		Make("Main Camera", null, typeof(CamScript));

		// Cells on a grid, enough for every board, then the start and end tags and the anchors.
		for (int i = 1; i <= 116; i++)
			Make("Box", Make("Step" + i, null), typeof(Renderer)).transform.parent.position = new Vector3((i - 1) % 12 - 6, 0, (i - 1) / 12 - 5);
		string[] colours = { "Y", "G", "R", "B" };
		for (int c = 0; c < 4; c++)
		{
			// PlayerScript looks cells up as "Step" plus a route entry, so these tag names must
			// match the route entries. Colours Y, G, R and B take z = -4, -2, 0 and 2.
			Make("Step" + colours[c] + "Start", null).transform.position = new Vector3(8, 0, 2 * c - 4);
			Make("StepEnd" + colours[c], null).transform.position = new Vector3(9, 0, 2 * c - 4);
			for (int k = 1; k < 5; k++)
				Make("Box", Make("Player" + colours[c] + k, null), typeof(Renderer)).transform.parent.position = new Vector3(k - 12, 0, 2 * c - 4);
		}
		Make("StepEnd", null).transform.position = new Vector3(10, 0, 0);

		Make("Dice", null, typeof(DiceClick)).transform.position = new Vector3(0, 1, 8);
		Make("DiceSurroundingPointer", null, typeof(DicePointerSparkBoxRotate));
		Make("DiceBase", null, typeof(Renderer));
		Make("PlayerBaseLight", null);
		Make("PointerPathGuide", null);

		FlowControl flow = Get<FlowControl>(scripts);
		// The token fields point at objects that Prefab keeps out of the scene.
		// FindGameObjectsWithTag("Player") searches only the scene, so it sees instantiated copies
		// and never these originals.
		flow._PlayerTokenYellow = Token("PlayerTokenYellow");
		flow._PlayerTokenGreen = Token("PlayerTokenGreen");
		flow._PlayerTokenRed = Token("PlayerTokenRed");
		flow._PlayerTokenBlue = Token("PlayerTokenBlue");
		PointerScript pointer = Get<PointerScript>(scripts);
		// Prefab comes after the components are added. Behaviours() then skips these objects, and
		// only the copies that Instantiate makes are woken.
		pointer._PlayerPointer = Prefab(Make("PlayerPointer", null, typeof(PointerTrangleRotate)));
		pointer._WinPlayerPointer = Prefab(Make("WinPlayerPointer", null, typeof(PointerWinPlayerBaseRotate)));
		pointer.crashFX = Prefab(Make("CrashFX", null));
		pointer.jumpFX = Prefab(Make("JumpFX", null));
		pointer.winToHomeFX = Prefab(Make("WinToHomeFX", null, typeof(PlayerPointerScript)));

		GameObject gui = Make("GUI", null, typeof(GUIScript));
		GUIScript screen = Get<GUIScript>(gui);
		screen.BtnOpenMenu = Make("BtnOpenMenu", null, typeof(GUITexture), typeof(GUIBtnOpenMenu));
		Make("BtnSpeed", null, typeof(GUITexture), typeof(GUIBtnSpeed));
		Make("BtnViewLock", null, typeof(GUITexture), typeof(GUIBtnViewLock));
		Make("BtnPathGuide", null, typeof(GUIBtnPathGuide));

		// The menu items are children of "Menu" under "GUI". When either parent is inactive,
		// activeInHierarchy turns false, which hides them from Find and stops their scripts.
		screen.gameMenu = Make("Menu", gui);
		foreach (string button in new[] { "BtnCloseMenu", "BtnQuit", "BtnRate", "BtnJalmedex", "BtnUnlock", "BtnSound", "BtnLanguage", "BtnAI", "BtnGuide" })
			Make(button, screen.gameMenu, typeof(GUITexture), typeof(GUIBtn));
		foreach (string label in new[] { "close", "guide", "language", "quit", "rate", "sound", "AI" })
			Make("menulabel_" + label, screen.gameMenu, typeof(GUIText));

		screen.gameOver = Make("GameOver", gui);
		screen.gameOverBtnContinue = Make("BtnCloseMenuGO", screen.gameOver, typeof(GUITexture), typeof(GUIBtn));
		Make("BtnQuitGO", screen.gameOver, typeof(GUITexture), typeof(GUIBtn));
		Make("menulabel_continueGO", screen.gameOver, typeof(GUIText));
		Make("menulabel_quitGO", screen.gameOver, typeof(GUIText));
		screen.rank1 = Make("Rank1", screen.gameOver, typeof(GUITexture));
		screen.rank2 = Make("Rank2", screen.gameOver, typeof(GUITexture));
		screen.rank3 = Make("Rank3", screen.gameOver, typeof(GUITexture));
		screen.rank4 = Make("Rank4", screen.gameOver, typeof(GUITexture));
		screen.rankTxt1 = Make("RankTxt1", screen.gameOver, typeof(GUIText));
		screen.rankTxt2 = Make("RankTxt2", screen.gameOver, typeof(GUIText));
		screen.rankTxt3 = Make("RankTxt3", screen.gameOver, typeof(GUIText));
		screen.rankTxt4 = Make("RankTxt4", screen.gameOver, typeof(GUIText));

		screen.guideGroup = Make("GuideGroup", gui, typeof(GuideScript));
		GuideScript guide = Get<GuideScript>(screen.guideGroup);
		guide.Page = Make("GuidePage", screen.guideGroup);
		guide.Header = Get<GUIText>(Make("GuideHeader", guide.Page, typeof(GUIText)));
		guide.Text = Get<GUIText>(Make("GuideText", guide.Page, typeof(GUIText)));
		guide.Pic = Get<GUITexture>(Make("GuidePic", guide.Page, typeof(GUITexture)));
		foreach (string button in new[] { "GuideBtnNext", "GuideBtnPrev", "GuideBtnClose" })
			Make(button, screen.guideGroup, typeof(GUITexture), typeof(GuideBtnScript));

		// Home also has a "Popup" with the same child names. That causes no clash, because Load
		// clears the scene before each builder runs.
		screen.popup = Make("Popup", gui);
		Make("PopupMessage", screen.popup, typeof(GUIText));
		Make("BtnPopupYes", screen.popup, typeof(GUITexture), typeof(GUIBtn));
		Make("BtnPopupNo", screen.popup, typeof(GUITexture), typeof(GUIBtn));

		GameObject alerts = Make("AlertManager", null, typeof(AlertScript));
		AlertScript alert = Get<AlertScript>(alerts);
		// The background and message hang under AlertBoard, so switching the board off hides both.
		alert.AlertBoard = Make("AlertBoard", alerts);
		alert.AlertBackground = Make("AlertBackground", alert.AlertBoard, typeof(GUITexture));
		alert.AlertMessage = Make("AlertMessage", alert.AlertBoard, typeof(GUITexture));

		Make("AudioControler", null, typeof(AudioControlScript));
		Sound("AudioGameStart", typeof(AudioSinglePlay));
		Sound("AudioGameOver", typeof(AudioSinglePlay));
		Sound("AudioMoveStep", typeof(AudioSinglePlay));
		Sound("AudioDice", typeof(AudioSinglePlayDice));
	}

	/// <summary>A token prefab, tagged "Player" as FlowControl and the tokens look them up.</summary>
	static GameObject Token(string name)
	{
		GameObject g = Make(name, null, typeof(PlayerScript));
		// The tag is set before Prefab, and Engine.Copy carries tags across, so every instantiated
		// token is seen by Crash's tag search.
		g.tag = "Player";
		return Prefab(g);
	}

	static GameObject Prefab(GameObject g)
	{
		// The object and all its children leave the scene, so GameObject.Find no longer finds
		// them. The same object is returned so it can be assigned inline.
		Engine.Prefab(g);
		return g;
	}
}
