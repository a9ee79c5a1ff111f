/*
 * Holds the board game's shared state in static fields and builds the board for the stage stored
 * in PlayerPrefs. Awake allocates the per-color step arrays and finds the camera script. LoadData
 * restores a saved game and then calls GameStart, while SaveData writes the same game values back.
 * GameStart clears per-game counters and lists, reads user settings with defaults, and calls the
 * InitialStage method matching the stored stage to fill the color table and four routes. Only
 * after that does it hand off to FlowControl.InitialStage. Each route lists board step numbers in
 * travel order, and stepColorArray gives each step's color by its number.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
using Array = UnityScript.Lang.Array;

[Serializable]
public class GameData : MonoBehaviour
{
	/* value saved */
	[NonSerialized]
	public static string activePlayer;
	
	/// <summary>
	/// The four per-color step arrays get defaults in Awake, are replaced by the saved arrays in
	/// LoadData and are written back by SaveData.
	/// </summary>
	[NonSerialized]
	public static int[] playerYStepIndex;
	[NonSerialized]
	public static int[] playerGStepIndex;
	[NonSerialized]
	public static int[] playerRStepIndex;
	[NonSerialized]
	public static int[] playerBStepIndex;
	[NonSerialized]
	public static int[] diceToLaunchArray;
	[NonSerialized]
	public static int diceSix;
	
	[NonSerialized]
	public static int[] playerStageRanking;
	
	[NonSerialized]
	public static string viewLock;
	[NonSerialized]
	public static string sound;
	[NonSerialized]
	public static string language;
	
	[NonSerialized]
	public static Vector3 camPosition;
	[NonSerialized]
	public static Vector3 camRotation;
	
	/* data control */
	[NonSerialized]
	public static string status;
	[NonSerialized]
	public static int activeDice = 0;
	[NonSerialized]
	public static int numOfPlayers = 0; // total players
	[NonSerialized]
	public static bool menuIsOpen;
	[NonSerialized]
	public static bool popupIsOpen;
	[NonSerialized]
	public static bool diceToLaunch;
	/// <summary>
	/// Read from the "stage" key in GameStart; it picks which InitialStage method builds the board.
	/// </summary>
	[NonSerialized]
	public static int _stage;
	[NonSerialized]
	public static string speed;
	[NonSerialized]
	public static string AI;
	
	/* order & Ranking */
	[NonSerialized]
	public static Array playerOrderArray;
	
	[NonSerialized]
	public static Array playerAIArray;
	
	[NonSerialized]
	public static Array playerVictoryArray;
	
	[NonSerialized]
	public static int playerOrderIndex = 0;
	
	/// <summary>
	/// Unlike the fields around it, this is per instance. It holds the running position in color4
	/// while a stage fills stepColorArray, and GameStart resets it to 0 before each build.
	/// </summary>
	public int colorIndex = 0;
	
	/* game data */
	/* now decide by stage */
	[NonSerialized]
	public static Array stepColorArray;
	
	/// <summary>
	/// Number of entries in stepColorArray after a build, counting the "zero" slot, so board steps
	/// run from 1 to totalStep - 1. GameStart does not reset it.
	/// </summary>
	[NonSerialized]
	public static int totalStep = 0;
	
	[NonSerialized]
	public static Array color4;
	
	/* start / end */
	[NonSerialized]
	public static int YStartNum = 0;
	[NonSerialized]
	public static int GStartNum = 0;
	[NonSerialized]
	public static int RStartNum = 0;
	[NonSerialized]
	public static int BStartNum = 0;
	
	[NonSerialized]
	public static int YEndNum = 0;
	[NonSerialized]
	public static int GEndNum = 0;
	[NonSerialized]
	public static int REndNum = 0;
	[NonSerialized]
	public static int BEndNum = 0;
	
	/* route */
	/* now decide by stage */
	[NonSerialized]
	public static Array stepYellowArray;
	
	[NonSerialized]
	public static Array stepGreenArray;
	
	[NonSerialized]
	public static Array stepRedArray;
	
	[NonSerialized]
	public static Array stepBlueArray;
	
	/* jump */
	[NonSerialized]
	public static int YJumpIndex;
	[NonSerialized]
	public static int YJumpEndIndex;
	[NonSerialized]
	public static int GJumpIndex;
	[NonSerialized]
	public static int GJumpEndIndex;
	[NonSerialized]
	public static int RJumpIndex;
	[NonSerialized]
	public static int RJumpEndIndex;
	[NonSerialized]
	public static int BJumpIndex;
	[NonSerialized]
	public static int BJumpEndIndex;
	/* over index */
	[NonSerialized]
	public static int YJumpPassIndex;
	[NonSerialized]
	public static int GJumpPassIndex;
	[NonSerialized]
	public static int RJumpPassIndex;
	[NonSerialized]
	public static int BJumpPassIndex;
	/* possible jump max */
	[NonSerialized]
	public static int minJumpIndex;
	[NonSerialized]
	public static int maxJumpIndex;
	
	public FlowControl _FlowControl;
	
	public CamScript _CamScript;
	
	public void Awake ()
	{
		// Fixed sizes of 6 and 13 make the arrays exist before any load; LoadData swaps in
		// whatever arrays were saved, whatever their length.
		playerYStepIndex = new int[6];
		playerGStepIndex = new int[6];
		playerRStepIndex = new int[6];
		playerBStepIndex = new int[6];
		diceToLaunchArray = new int[6];
		playerStageRanking = new int[13];
		
		// The camera script is found by the object name "Main Camera"; SaveData depends on it.
		_CamScript = (CamScript)GameObject.Find("Main Camera").GetComponent(typeof(CamScript));
		
		Application.targetFrameRate = 60;
	}
	
	public void LoadData ()
	{
		// Only game progress is restored here. The settings and the stage number are read inside
		// GameStart.
		activePlayer = PlayerPrefs.GetString("activePlayer");
		
		playerYStepIndex = PlayerPrefsX.GetIntArray("playerYStepIndex");
		playerGStepIndex = PlayerPrefsX.GetIntArray("playerGStepIndex");
		playerRStepIndex = PlayerPrefsX.GetIntArray("playerRStepIndex");
		playerBStepIndex = PlayerPrefsX.GetIntArray("playerBStepIndex");
		diceToLaunchArray = PlayerPrefsX.GetIntArray("diceToLaunchArray");
		// The "stagerank" key is read here, but SaveData does not write it.
		playerStageRanking = PlayerPrefsX.GetIntArray("stagerank");
for( int rr=0; rr<playerStageRanking.Length; rr++) print( "stage rank : " + playerStageRanking[rr]);
		//diceGotSix
		diceSix = PlayerPrefs.GetInt("diceSix");
		// GameStart runs after the restore and leaves activePlayer, the step arrays,
		// diceToLaunchArray and diceSix alone, so the loaded values survive while the counters,
		// order lists and routes are rebuilt.
		GameStart();
	}
	
	public void SaveData()
	{
		PlayerPrefs.SetString("activePlayer", activePlayer);
		
		PlayerPrefsX.SetIntArray("playerYStepIndex", playerYStepIndex);
		PlayerPrefsX.SetIntArray("playerGStepIndex", playerGStepIndex);
		PlayerPrefsX.SetIntArray("playerRStepIndex", playerRStepIndex);
		PlayerPrefsX.SetIntArray("playerBStepIndex", playerBStepIndex);
		PlayerPrefsX.SetIntArray("diceToLaunchArray", diceToLaunchArray);
		//diceGotSix
		PlayerPrefs.SetInt("diceSix", diceSix);
		
		// The camera script saves its data here, before PlayerPrefs.Save writes all changed
		// preferences to disk in one call.
		_CamScript.SaveCamData();
		
		PlayerPrefs.Save();
	}
		
	public void GameStart ()
	{
		/* game value */
		YStartNum = 0;
		GStartNum = 0;
		RStartNum = 0;
		BStartNum = 0;
		YEndNum = 0;
		GEndNum = 0;
		REndNum = 0;
		BEndNum = 0;
		numOfPlayers = 0;
		// Only stage 1 has flights; the other stages have none.
		YJumpIndex = YJumpEndIndex = YJumpPassIndex = GJumpIndex = GJumpEndIndex = GJumpPassIndex = 0;
		RJumpIndex = RJumpEndIndex = RJumpPassIndex = BJumpIndex = BJumpEndIndex = BJumpPassIndex = 0;
		
		// The order, AI and victory lists start empty on every GameStart, including one reached
		// from LoadData, so they are never restored from saved data.
		playerOrderArray = new Array();
		playerAIArray = new Array();
		playerVictoryArray = new Array();
		
		playerOrderIndex = 0;
		
		
		activeDice = 0;
		status = "wait dice";
		menuIsOpen = false;
		popupIsOpen = false;
		
		// The language, viewlock, sound, speed and ai keys are read here with defaults, but this
		// class never writes them.
		if (PlayerPrefs.HasKey("language"))
			language = PlayerPrefs.GetString("language");
		else {
			if ( Application.systemLanguage==SystemLanguage.Chinese )
				language = "chinese";
			else
				language = "english";	
		}
		
		if (PlayerPrefs.HasKey("viewlock"))
			viewLock = PlayerPrefs.GetString("viewlock");
		else 
			viewLock = "no";
		
		if (PlayerPrefs.HasKey("sound"))
			sound = PlayerPrefs.GetString("sound");
		else 
			sound = "yes";
		/* sound */
		if (sound=="no")
			AudioListener.volume = 0;
		else 
			AudioListener.volume = 1;
		
		if (PlayerPrefs.HasKey("speed"))
			speed = PlayerPrefs.GetString("speed");
		else 
			speed = "normal";
		
		if (PlayerPrefs.HasKey("ai"))
			AI = PlayerPrefs.GetString("ai");
		else 
			AI = "normal";
		
		colorIndex = 0;
		stepColorArray = new Array();
		
		// This placeholder sits at index 0 so that stepColorArray[k] is the color of board step k;
		// each stage then appends steps 1 through totalStep - 1.
		stepColorArray.Add( "zero" );
		
		/* colors deploy */
		color4 = new Array();
		
		// Index order is blue 0, yellow 1, green 2, red 3, and every color4[n] below refers to it.
		color4.Add( "blue", "yellow", "green", "red" );
		// Each stage builds a route as "Home", a start marker, the step numbers in travel order,
		// then an end marker. Stages 1 and 10 use "End"; the others use "EndY", "EndG", "EndR" or
		// "EndB".
		stepYellowArray = new Array();
		stepGreenArray = new Array();
		stepRedArray = new Array();
		stepBlueArray = new Array();
		
		// PlayerPrefs.GetInt returns 0 for a missing key. A value matching none of the stages
		// below builds no route: the routes stay empty, stepColorArray keeps only "zero", and
		// totalStep and the min/max jump values keep what the previous build left.
		_stage = PlayerPrefs.GetInt("stage");
		print("loaded stage: "+_stage);
		/* stage 1 - home standard game */
		if (_stage==1)
			InitialStage1();
		/* stage 2 */
		if (_stage==2)
			InitialStage2();
		/* stage 3 */
		if (_stage==3)
			InitialStage3();
		/* stage 4 */
		if (_stage==4)
			InitialStage4();
		/* stage 5 */
		if (_stage==5)
			InitialStage5();
		/* stage 6 */
		if (_stage==6)
			InitialStage6();
		/* stage 10 */
		if (_stage==10)
			InitialStage10();
		/* stage 11 */
		if (_stage==11)
			InitialStage11();
		/* stage 12 */
		if (_stage==12)
			InitialStage12();
		// The component is taken from this same GameObject and fetched after the stage build, so
		// FlowControl.InitialStage runs with the routes and colors already in place.
		_FlowControl = (FlowControl)GetComponent(typeof(FlowControl));
		_FlowControl.InitialStage();
	}
	
	/* stage 1 - home standard game */
	public void InitialStage1 ()
	{
		totalStep = 73;
		// Steps 1-52 form the ring, colored blue, yellow, green, red in turn; 52 is a multiple of
		// 4, so the cycle ends back at 0. Steps 53-72 are five-step groups: 53-57 green, 58-62
		// red, 63-67 blue and 68-72 yellow.
		for(var i=1; i<totalStep; ++i)
		{
			if (i<53) {
				stepColorArray.Add( color4[colorIndex] );
				colorIndex++;
				if (colorIndex>3) colorIndex = 0;
			}
			if (i>52 && i<58) {
				stepColorArray.Add( color4[2] );
			}
			if (i>57 && i<63) {
				stepColorArray.Add( color4[3] );
			}
			if (i>62 && i<68) {
				stepColorArray.Add( color4[0] );
			}
			if (i>67 && i<73) {
				stepColorArray.Add( color4[1] );
			}
		}
        stepYellowArray.Add(
		"Home",
		"YStart"
		);
		// Yellow takes 50 ring steps, 1 to 50, before its group 68-72. Home sits at index 0 and
		// ring step k at index k + 1, for 58 entries.
		for(var j=1; j<51; ++j) stepYellowArray.Add(j);
		
		 for(var k=68; k<73; ++k) stepYellowArray.Add(k);
		
		stepYellowArray.Add("End");
		
    stepGreenArray.Add(
		"Home",
		"GStart"
		);
		// Green covers the same 50 ring steps from its own entry: 14-52 is 39 steps, and 1-11
		// wraps round for 11 more before its group 53-57.
		for(var l=14; l<53; ++l) stepGreenArray.Add(l);
		
		 for(var m=1; m<12; ++m) stepGreenArray.Add(m);

        
		 for(var n=53; n<58; ++n) stepGreenArray.Add(n);
		
		stepGreenArray.Add("End");
		
    stepRedArray.Add(
		"Home",
		"RStart"
		);
		// Red takes 27-52 (26 steps) plus 1-24 (24 steps), then its group 58-62.
		for(var o=27; o<53; ++o) stepRedArray.Add(o);
		
		 for(var p=1; p<25; ++p) stepRedArray.Add(p);
		
		 for(var r=58; r<63; ++r) stepRedArray.Add(r);
		
		stepRedArray.Add("End");
		
    stepBlueArray.Add(
		"Home",
		"BStart"
		);
		// Blue takes 40-52 (13 steps) plus 1-37 (37 steps), then 63-67, so every route in this
		// stage has 58 entries.
		for(var s=40; s<53; ++s) stepBlueArray.Add(s);
		
		 for(var t=1; t<38; ++t) stepBlueArray.Add(t);
		
		 for(var v=63; v<68; ++v) stepBlueArray.Add(v);
		
stepBlueArray.Add("End");
		
		// Jump and pass indices are set only in this stage; GameStart clears them for the others.
		YJumpIndex = 19;
		YJumpEndIndex = 31;
		GJumpIndex = 19;
		GJumpEndIndex = 31;
		RJumpIndex = 19;
		RJumpEndIndex = 31;
		BJumpIndex = 19;
		BJumpEndIndex = 31;
		
		minJumpIndex = 0;
		maxJumpIndex = 8;
		
		// Each value lies in another color's group built above: 60 in red's 58-62, 65 in blue's
		// 63-67, 70 in yellow's 68-72 and 55 in green's 53-57.
		YJumpPassIndex = 60;
		GJumpPassIndex = 65;
		RJumpPassIndex = 70;
		BJumpPassIndex = 55;
	}
	
	/* stage 2 */
	public void InitialStage2 ()
	{
		// There are 48 board steps. Steps 1-36 cycle from blue in nine full rounds, then come the
		// three-cell groups 37-39 blue, 40-42 yellow, 43-45 green and 46-48 red, for 49 entries
		// with the "zero" slot.
		totalStep = 49;
		for(var v=1; v<37; ++v)
		{
			stepColorArray.Add( color4[colorIndex] );
			colorIndex++;
			if (colorIndex>3) colorIndex = 0;
		}
		stepColorArray.Add( color4[0] );
		stepColorArray.Add( color4[0] );
		stepColorArray.Add( color4[0] );
		stepColorArray.Add( color4[1] );
		stepColorArray.Add( color4[1] );
		stepColorArray.Add( color4[1] );
		stepColorArray.Add( color4[2] );
		stepColorArray.Add( color4[2] );
		stepColorArray.Add( color4[2] );
		stepColorArray.Add( color4[3] );
		stepColorArray.Add( color4[3] );
		stepColorArray.Add( color4[3] );
        // Each route starts on its own group walked downward (yellow 42, 41, 40), takes 19 ring
        // steps and ends on another color's group. Yellow ends on 46-48, where red starts; every
        // route has 28 entries.
        stepYellowArray.Add(
		"Home",
		"YStart",
		42, 41, 40
		);
		for(var m=10; m<29; ++m) stepYellowArray.Add(m);
		
        stepYellowArray.Add(
		46,
		47, 48, "EndY"
		);
		
    stepGreenArray.Add(
		"Home",
		"GStart",
		45, 44, 43
		);
		for(var i=19; i<37; ++i) stepGreenArray.Add(i);
		
        // Green's 18 steps from 19-36 plus step 1 make 19 ring steps, then it ends on blue's
        // 37-39.
        stepGreenArray.Add(
		1,
		37, 38, 39,
		"EndG"
		);
		
    stepRedArray.Add(
		"Home",
		"RStart",
		48, 47, 46
		);
		// Red's 28-36 and 1-10 make 19 steps, ending on yellow's 40-42.
		for(var j=28; j<37; ++j) stepRedArray.Add(j);
		for(var k=1; k<11; ++k) stepRedArray.Add(k);
		
        stepRedArray.Add(
		40,
		41, 42, "EndR"
		);
		
    stepBlueArray.Add(
		"Home",
		"BStart",
		39, 38, 37
		);
		// Blue takes 1-19 and ends on green's 43-45.
		for(var l=1; l<20; ++l) stepBlueArray.Add(l);
		
        stepBlueArray.Add(
		43,
		44, 45, "EndB"
		);
		
		minJumpIndex = 6;
		maxJumpIndex = 6;
	}
	
	/* stage 3 */
	public void InitialStage3 ()
	{
		// A ring of 100 steps is colored from blue in turn, followed by four-cell groups 101-104
		// yellow, 105-108 green, 109-112 red and 113-116 blue, giving 1 + 100 + 16 = 117 entries.
		totalStep = 117;
		 for(var v=1; v<101; ++v)
		{
			stepColorArray.Add( color4[colorIndex] );
			colorIndex++;
			if (colorIndex>3) colorIndex = 0;
		}
		stepColorArray.Add( color4[1] );
		stepColorArray.Add( color4[1] );
		stepColorArray.Add( color4[1] );
		stepColorArray.Add( color4[1] );
		stepColorArray.Add( color4[2] );
		stepColorArray.Add( color4[2] );
		stepColorArray.Add( color4[2] );
		stepColorArray.Add( color4[2] );
		stepColorArray.Add( color4[3] );
		stepColorArray.Add( color4[3] );
		stepColorArray.Add( color4[3] );
		stepColorArray.Add( color4[3] );
		stepColorArray.Add( color4[0] );
		stepColorArray.Add( color4[0] );
		stepColorArray.Add( color4[0] );
		stepColorArray.Add( color4[0] );
        stepYellowArray.Add(
		"Home",
		"YStart"
		);
		// The entries 1, 26, 51 and 76 are 25 apart. Each route walks 82 ring steps (green 26-100
		// is 75, and 1-7 adds 7) plus its four cells, for 89 entries.
		for(var m=1; m<83; ++m) stepYellowArray.Add(m);
		
        stepYellowArray.Add(
		101,
		102, 103, 104, "EndY"
		);
		
    stepGreenArray.Add(
		"Home",
		"GStart"
		);
		for(var n=26; n<101; ++n) stepGreenArray.Add(n);
		
        stepGreenArray.Add(
		1,
		2, 3, 4, 5, 6, 7,
		105,106,107,108,
		"EndG"
		);
		
    stepRedArray.Add(
		"Home",
		"RStart"
		);
		for(var o=51; o<101; ++o) stepRedArray.Add(o);
		for(var p=1; p<33; ++p) stepRedArray.Add(p);
		
        stepRedArray.Add(
		109,
		110, 111, 112,
		"EndR"
		);
		
        stepBlueArray.Add(
			"Home",
		"BStart"
		);
		for(var q=76; q<101; ++q) stepBlueArray.Add(q);
		for(var r=1; r<58; ++r) stepBlueArray.Add(r);
		
        stepBlueArray.Add(
		113,
		114, 115, 116, "EndB"
		);
		
		minJumpIndex = 0;
		maxJumpIndex = 7;
	}
	
	/* stage 4 */
	public void InitialStage4 ()
	{
		totalStep = 65;
		 // Steps 1-36 cycle from blue, and 37-40 are one each of yellow, green, red and blue.
		 // Steps 41-60 cycle again, starting at blue because 36 is a multiple of 4, and 61-64 are
		 // blue, yellow, green, red.
		 for(var v=1; v<37; ++v)
		{
			stepColorArray.Add( color4[colorIndex] );
			colorIndex++;
			if (colorIndex>3) colorIndex = 0;
		}
		
		stepColorArray.Add( color4[1] );
		stepColorArray.Add( color4[2] );
		stepColorArray.Add( color4[3] );
		stepColorArray.Add( color4[0] );
		 for(var w=41; w<61; ++w)
		{
			stepColorArray.Add( color4[colorIndex] );
			colorIndex++;
			if (colorIndex>3) colorIndex = 0;
		}
		
		stepColorArray.Add( color4[0] );
		stepColorArray.Add( color4[1] );
		stepColorArray.Add( color4[2] );
		stepColorArray.Add( color4[3] );

        stepYellowArray.Add(
		"Home",
		"YStart"
		);
		for(var m=1; m<24; ++m) stepYellowArray.Add(m);
		
        // After the outer run, each route crosses one of 37-40 into the inner ring 41-60 and wraps
        // inside it; yellow goes 53-60 then 41-48 before its final cell 62. Every route has 44
        // entries.
        stepYellowArray.Add(39,
		53, 54, 55, 56, 57, 58, 59, 60,
		41, 42, 43, 44, 45, 46, 47, 48,
		62,
		"EndY"
		);
		
    stepGreenArray.Add(
		"Home",
		"GStart"
		);
		for(var n=10; n<33; ++n) stepGreenArray.Add(n);
		
        stepGreenArray.Add(
		40,
		58, 59, 60,
		41, 42, 43, 44, 45, 46, 47, 48, 49, 50, 51, 52, 53,
		63,
		"EndG"
		);
		
    stepRedArray.Add(
		"Home",
		"RStart"
		);
		for(var o=19; o<37; ++o) stepRedArray.Add(o);
		
        // Red's outer run is 19-36 then 1-5; it enters the inner ring through 37 and runs 43-58.
        stepRedArray.Add(
		1,
		2, 3, 4, 5, 37, 43, 44, 45, 46, 47, 48, 49, 50, 51, 52, 53, 54, 55, 56, 57, 58,
		64,
		"EndR"
		);
		
        stepBlueArray.Add(
		"Home",
		"BStart"
		);
		for(var p=28; p<37; ++p) stepBlueArray.Add(p);
		for(var q=1; q<15; ++q) stepBlueArray.Add(q);
		
        stepBlueArray.Add(
		38,
		48, 49, 50, 51, 52, 53, 54, 55, 56, 57, 58, 59, 60, 41, 42, 43,
		61,
		"EndB"
		);
		
		minJumpIndex = 0;
		maxJumpIndex = 3;
		
	}

		/* stage 5 */
	public void InitialStage5 ()
	{
		// Starting at 1 instead of 0 colors ring step k with color4[k % 4]. Step 1 is yellow, 12
		// blue, 23 red and 34 green, which are exactly where those colors join the ring below.
		colorIndex = 1;
		// The board has 44 ring steps plus groups 45-48 yellow, 49-52 blue, 53-56 red and 57-60
		// green.
		totalStep = 61;
		for(var v=1; v<45; ++v)
		{
			stepColorArray.Add( color4[colorIndex] );
			colorIndex++;
			if (colorIndex>3) colorIndex = 0;
		}
		stepColorArray.Add( color4[1] );
		stepColorArray.Add( color4[1] );
		stepColorArray.Add( color4[1] );
		stepColorArray.Add( color4[1] );
		stepColorArray.Add( color4[0] );
		stepColorArray.Add( color4[0] );
		stepColorArray.Add( color4[0] );
		stepColorArray.Add( color4[0] );
		stepColorArray.Add( color4[3] );
		stepColorArray.Add( color4[3] );
		stepColorArray.Add( color4[3] );
		stepColorArray.Add( color4[3] );
		stepColorArray.Add( color4[2] );
		stepColorArray.Add( color4[2] );
		stepColorArray.Add( color4[2] );
		stepColorArray.Add( color4[2] );

        stepYellowArray.Add(
			"Home",
		"YStart",
		45, 46
		);
		// Each route passes two of its own cells, a full lap of all 44 ring steps, its entry step
		// again (yellow has 1 twice) and its last two cells, for 52 entries.
		for(var m=1; m<45; ++m) stepYellowArray.Add(m);
		
        stepYellowArray.Add(
		1 ,
		47, 48,
		"EndY"
		);
		
    stepGreenArray.Add(
		"Home",
		"GStart",
		57, 58
		);
		for(var n=34; n<45; ++n) stepGreenArray.Add(n);
		for(var o=1; o<35; ++o) stepGreenArray.Add(o);
		
        stepGreenArray.Add(
		59,
		60,
		"EndG"
		);
		
    stepRedArray.Add(
		"Home",
		"RStart",
		53, 54
		);
		for(var p=23; p<45; ++p) stepRedArray.Add(p);
		for(var q=1; q<24; ++q) stepRedArray.Add(q);
		
        stepRedArray.Add(
		55,
		56,
		"EndR"
		);
		
    stepBlueArray.Add(
		"Home",
		"BStart",
		49, 50
		);
		for(var r=12; r<45; ++r) stepBlueArray.Add(r);
		for(var s=1; s<13; ++s) stepBlueArray.Add(s);
		
        stepBlueArray.Add(
		51,
		52,
		"EndB"
		);
		
		minJumpIndex = 5;
		maxJumpIndex = 6;
	}
	
	/* stage 6 */
	public void InitialStage6 ()
	{
		totalStep = 73;
		 // Ring 1-52 cycles from blue, followed by five-step groups 53-57 yellow, 58-62 green,
		 // 63-67 red and 68-72 blue.
		 for(var v=1; v<53; ++v)
		{
			stepColorArray.Add( color4[colorIndex] );
			colorIndex++;
			if (colorIndex>3) colorIndex = 0;
		}
		stepColorArray.Add( color4[1] );
		stepColorArray.Add( color4[1] );
		stepColorArray.Add( color4[1] );
		stepColorArray.Add( color4[1] );
		stepColorArray.Add( color4[1] );
		stepColorArray.Add( color4[2] );
		stepColorArray.Add( color4[2] );
		stepColorArray.Add( color4[2] );
		stepColorArray.Add( color4[2] );
		stepColorArray.Add( color4[2] );
		stepColorArray.Add( color4[3] );
		stepColorArray.Add( color4[3] );
		stepColorArray.Add( color4[3] );
		stepColorArray.Add( color4[3] );
		stepColorArray.Add( color4[3] );
		stepColorArray.Add( color4[0] );
		stepColorArray.Add( color4[0] );
		stepColorArray.Add( color4[0] );
		stepColorArray.Add( color4[0] );
		stepColorArray.Add( color4[0] );

        stepYellowArray.Add(
			"Home",
		"YStart"
		);
		// The entries are 14, 27, 40 and 1. Each route walks 45 ring steps (yellow's 14-52 is 39,
		// and 1-6 adds 6) before five group cells, for 53 entries.
		for(var m=14; m<53; ++m) stepYellowArray.Add(m);
		
        stepYellowArray.Add(
		1,
		2, 3, 4, 5, 6,
		53, 54, 55, 56, 57,
		"EndY"
		);
		
    stepGreenArray.Add(
		"Home",
		"GStart"
		);
		for(var n=27; n<53; ++n) stepGreenArray.Add(n);
		for(var o=1; o<20; ++o) stepGreenArray.Add(o);
		
        stepGreenArray.Add(
		58,
		59, 60, 61, 62,
		"EndG"
		);
		
    stepRedArray.Add(
		"Home",
		"RStart"
		);
		for(var p=40; p<53; ++p) stepRedArray.Add(p);
		for(var q=1; q<33; ++q) stepRedArray.Add(q);
		
        stepRedArray.Add(
		63,
		64, 65, 66, 67,
		"EndR"
		);
		
    stepBlueArray.Add(
		"Home",
		"BStart"
		);
		for(var r=1; r<46; ++r) stepBlueArray.Add(r);
		
        stepBlueArray.Add(
		68,
		69, 70, 71, 72,
		"EndB"
		);
		
		minJumpIndex = 0;
		maxJumpIndex = 8;
		
	}

	/* Stage Mini */
	public void InitialStage10 ()
	{
		totalStep = 35;
		// All 34 board steps are "grey".
		for(var i=1; i<totalStep; ++i)
		{
			stepColorArray.Add( "grey" );
		}
		
		stepYellowArray.Add( 
			"Home",
			"YStart"
		);
		// Yellow and green join at step 5 and share 19-25, while red and blue join at 14, share
		// 26-31 and then step 25. All four finish on 32-34, and every route has 18 entries.
		stepYellowArray.Add( 
			1, 2, 3, 4, 5,
			19, 20, 21, 22, 23, 24, 25,
			32, 33, 34
		);
		stepYellowArray.Add(
			"End"
		);
		
		stepGreenArray.Add( 
			"Home",
			"GStart"
		);
		stepGreenArray.Add( 
			6, 7, 8, 9, 5,
			19, 20, 21, 22, 23, 24, 25,
			32, 33, 34
		);
		stepGreenArray.Add(
			"End"
		);
		
		stepRedArray.Add( 
			"Home",
			"RStart"
		);
		stepRedArray.Add( 
			10, 11, 12, 13, 14,
			26, 27, 28, 29, 30, 31,
			25,
			32, 33, 34
		);
		stepRedArray.Add(
			"End"
		);
		
		stepBlueArray.Add( 
			"Home",
			"BStart"
		);
		stepBlueArray.Add( 
			15, 16, 17, 18, 14,
			26, 27, 28, 29, 30, 31,
			25,
			32, 33, 34
		);
		stepBlueArray.Add(
			"End"
		);
		
		minJumpIndex = 0;
		maxJumpIndex = 0;
	}
	
	/* Stage Mini2 */
	public void InitialStage11 ()
	{
		totalStep = 29;
		// All 28 board steps are "grey".
		for(var i=1; i<totalStep; ++i)
		{
			stepColorArray.Add( "grey" );
		}
		
		stepYellowArray.Add( 
			"Home",
			"YStart",
			23
		);
			// On ring 1-20, yellow runs 6-16, green 11-20 then 1, red 16-20 then 1-6, and blue
			// 1-11. Each route has 11 ring steps between one cell before and one after, for 16
			// entries.
			for(var j=6; j<17; ++j) stepYellowArray.Add(j);
		stepYellowArray.Add(
			28,
			"EndY"
		);
		
		stepGreenArray.Add( 
			"Home",
			"GStart",
			25
		);
			for(var k=11; k<22; ++k)
			{
				// k reaches 21 only once, and that pass adds step 1 instead, wrapping green from
				// 20 back to 1.
				if (k<21) stepGreenArray.Add(k);
				else stepGreenArray.Add(1);
			}
		stepGreenArray.Add(
			22,
			"EndG"
		);
		
		stepRedArray.Add( 
			"Home",
			"RStart",
			27
		);
			for(var l=16; l<21; ++l) stepRedArray.Add(l);
			for(var m=1; m<7; ++m) stepRedArray.Add(m);
		stepRedArray.Add(
			24,
			"EndR"
		);
		
		stepBlueArray.Add( 
			"Home",
			"BStart",
			21
		);
			for(var n=1; n<12; ++n) stepBlueArray.Add(n);
		stepBlueArray.Add(
			26,
			"EndB"
		);
		
		minJumpIndex = 0;
		maxJumpIndex = 0;
	}
	
	/* Stage Mini3 */
	public void InitialStage12 ()
	{
		totalStep = 25;
		// All 24 board steps are "grey".
		for(var i=1; i<totalStep; ++i)
		{
			stepColorArray.Add( "grey" );
		}
		
		// Each route starts on three cells and crosses four steps of ring 1-12; yellow wraps 10,
		// 11, 12, 1. It then ends on another color's start cells reversed: yellow ends 15, 14, 13,
		// where blue starts as 13, 14, 15. Every route has 13 entries.
		stepYellowArray.Add( 
			"Home",
			"YStart",
			22, 23, 24, 10, 11, 12, 1, 15, 14, 13,
			"EndY"
		);
		
		stepGreenArray.Add( 
			"Home",
			"GStart",
			19, 20, 21, 7, 8, 9, 10, 24, 23, 22,
			"EndG"
		);
		
		stepRedArray.Add( 
			"Home",
			"RStart",
			16, 17, 18, 4, 5, 6, 7, 21, 20, 19,
			"EndR"
		);
		
		stepBlueArray.Add( 
			"Home",
			"BStart",
			13, 14, 15, 1, 2, 3, 4, 18, 17, 16,
			"EndB"
		);
		
		minJumpIndex = 0;
		maxJumpIndex = 0;
	}
	
	public void Main ()
	{
		
	}
}
