/*
 * Holds interface and guide text as static strings in English and Chinese pairs, with suffix _e
 * for English and _c for Chinese, so other scripts read them without an instance. Short labels get
 * their values when the class loads. The seventeen guide bodies per language get theirs only when
 * Main assigns them. Start gathers headers and bodies into one header array and one body array per
 * language. If Start runs before Main, the two body arrays are filled with null entries.
 */
using System;

[System.SerializableAttribute()]
public class GlobalLanguage : UnityEngine.MonoBehaviour
{

    #region GuideHeaderArray_e : UnityScript.Lang.Array

    /// <summary>
    /// English guide headers, replaced by a new array on every Start call. Start adds seventeen
    /// header strings here, one per topic, in the same order the bodies go into GuideTextArray_e.
    /// </summary>
    [System.NonSerializedAttribute()]
    public static UnityScript.Lang.Array GuideHeaderArray_e;

    #endregion
    #region GuideTextArray_e : UnityScript.Lang.Array

    /// <summary>
    /// English guide bodies, taken from GuideText1_e to GuideText17_e when Start runs. The array
    /// holds the string references present at that moment, so a later reassignment of a GuideText
    /// field leaves this array unchanged until Start runs again.
    /// </summary>
    [System.NonSerializedAttribute()]
    public static UnityScript.Lang.Array GuideTextArray_e;

    #endregion
    #region GuideHeaderArray_c : UnityScript.Lang.Array

    /// <summary>
    /// Chinese headers, added in the same three calls with the same counts as GuideHeaderArray_e,
    /// so one position selects the same topic in either language.
    /// </summary>
    [System.NonSerializedAttribute()]
    public static UnityScript.Lang.Array GuideHeaderArray_c;

    #endregion
    #region GuideTextArray_c : UnityScript.Lang.Array

    /// <summary>
    /// Chinese guide bodies, filled from the _c fields in the same order that GuideTextArray_e
    /// takes the _e fields.
    /// </summary>
    [System.NonSerializedAttribute()]
    public static UnityScript.Lang.Array GuideTextArray_c;

    #endregion
    #region GuideText1_e : string

    /// <summary>
    /// English guide bodies, numbered in the order Start stores them. They have no initializer, so
    /// each stays null until Main assigns it.
    /// </summary>
    [System.NonSerializedAttribute()]
    public static string GuideText1_e;

    #endregion
    #region GuideText2_e : string

    [System.NonSerializedAttribute()]
    public static string GuideText2_e;

    #endregion
    #region GuideText3_e : string

    [System.NonSerializedAttribute()]
    public static string GuideText3_e;

    #endregion
    #region GuideText4_e : string

    [System.NonSerializedAttribute()]
    public static string GuideText4_e;

    #endregion
    #region GuideText5_e : string

    [System.NonSerializedAttribute()]
    public static string GuideText5_e;

    #endregion
    #region GuideText6_e : string

    [System.NonSerializedAttribute()]
    public static string GuideText6_e;

    #endregion
    #region GuideText7_e : string

    [System.NonSerializedAttribute()]
    public static string GuideText7_e;

    #endregion
    #region GuideText8_e : string

    [System.NonSerializedAttribute()]
    public static string GuideText8_e;

    #endregion
    #region GuideText9_e : string

    [System.NonSerializedAttribute()]
    public static string GuideText9_e;

    #endregion
    #region GuideText10_e : string

    [System.NonSerializedAttribute()]
    public static string GuideText10_e;

    #endregion
    #region GuideText11_e : string

    [System.NonSerializedAttribute()]
    public static string GuideText11_e;

    #endregion
    #region GuideText12_e : string

    [System.NonSerializedAttribute()]
    public static string GuideText12_e;

    #endregion
    #region GuideText13_e : string

    [System.NonSerializedAttribute()]
    public static string GuideText13_e;

    #endregion
    #region GuideText14_e : string

    [System.NonSerializedAttribute()]
    public static string GuideText14_e;

    #endregion
    #region GuideText15_e : string

    [System.NonSerializedAttribute()]
    public static string GuideText15_e;

    #endregion
    #region GuideText16_e : string

    [System.NonSerializedAttribute()]
    public static string GuideText16_e;

    #endregion
    #region GuideText17_e : string

    [System.NonSerializedAttribute()]
    public static string GuideText17_e;

    #endregion
    #region GuideText1_c : string

    /// <summary>
    /// Chinese guide bodies, paired by number with the English ones: GuideTextN_c fills the same
    /// array position that GuideTextN_e fills in the English array.
    /// </summary>
    [System.NonSerializedAttribute()]
    public static string GuideText1_c;

    #endregion
    #region GuideText2_c : string

    [System.NonSerializedAttribute()]
    public static string GuideText2_c;

    #endregion
    #region GuideText3_c : string

    [System.NonSerializedAttribute()]
    public static string GuideText3_c;

    #endregion
    #region GuideText4_c : string

    [System.NonSerializedAttribute()]
    public static string GuideText4_c;

    #endregion
    #region GuideText5_c : string

    [System.NonSerializedAttribute()]
    public static string GuideText5_c;

    #endregion
    #region GuideText6_c : string

    [System.NonSerializedAttribute()]
    public static string GuideText6_c;

    #endregion
    #region GuideText7_c : string

    [System.NonSerializedAttribute()]
    public static string GuideText7_c;

    #endregion
    #region GuideText8_c : string

    [System.NonSerializedAttribute()]
    public static string GuideText8_c;

    #endregion
    #region GuideText9_c : string

    [System.NonSerializedAttribute()]
    public static string GuideText9_c;

    #endregion
    #region GuideText10_c : string

    [System.NonSerializedAttribute()]
    public static string GuideText10_c;

    #endregion
    #region GuideText11_c : string

    [System.NonSerializedAttribute()]
    public static string GuideText11_c;

    #endregion
    #region GuideText12_c : string

    [System.NonSerializedAttribute()]
    public static string GuideText12_c;

    #endregion
    #region GuideText13_c : string

    [System.NonSerializedAttribute()]
    public static string GuideText13_c;

    #endregion
    #region GuideText14_c : string

    [System.NonSerializedAttribute()]
    public static string GuideText14_c;

    #endregion
    #region GuideText15_c : string

    [System.NonSerializedAttribute()]
    public static string GuideText15_c;

    #endregion
    #region GuideText16_c : string

    [System.NonSerializedAttribute()]
    public static string GuideText16_c;

    #endregion
    #region GuideText17_c : string

    [System.NonSerializedAttribute()]
    public static string GuideText17_c;

    #endregion
    #region homeBtnNewGame_e : string

    /// <summary>
    /// From here on every label has an initializer, so it is readable as soon as the class loads,
    /// without Start or Main. Each _e name here has a _c twin with the Chinese text.
    /// </summary>
    [System.NonSerializedAttribute()]
    public static string homeBtnNewGame_e = "New Game";

    #endregion
    #region homeBtnNewGame_c : string

    [System.NonSerializedAttribute()]
    public static string homeBtnNewGame_c = "新遊戲";

    #endregion
    #region homeBtnContinue_e : string

    /// <summary>
    /// Holds the same text as GameMenu_continue_e, and the Chinese twin matches
    /// GameMenu_continue_c, but the two are separate fields, so editing one leaves the other as it
    /// was.
    /// </summary>
    [System.NonSerializedAttribute()]
    public static string homeBtnContinue_e = "Continue";

    #endregion
    #region homeBtnContinue_c : string

    [System.NonSerializedAttribute()]
    public static string homeBtnContinue_c = "繼續遊戲";

    #endregion
    #region homeStageMessage_e : string

    [System.NonSerializedAttribute()]
    public static string homeStageMessage_e = "Please Select Board";

    #endregion
    #region homeStageMessage_c : string

    [System.NonSerializedAttribute()]
    public static string homeStageMessage_c = "請選擇版圖";

    #endregion
    #region homeNewGameBtnStartGame_e : string

    [System.NonSerializedAttribute()]
    public static string homeNewGameBtnStartGame_e = "Start";

    #endregion
    #region homeNewGameBtnStartGame_c : string

    [System.NonSerializedAttribute()]
    public static string homeNewGameBtnStartGame_c = "開始";

    #endregion
    #region NewGameDiceMessage_e : string

    /// <summary>
    /// Heading for choosing the dice points that let a token leave home; guide body five describes
    /// the same choice, with points from 1 to 6 and several allowed at once.
    /// </summary>
    [System.NonSerializedAttribute()]
    public static string NewGameDiceMessage_e = "Dice to depart";

    #endregion
    #region NewGameDiceMessage_c : string

    [System.NonSerializedAttribute()]
    public static string NewGameDiceMessage_c = "骰子點數來令毛毛啟程";

    #endregion
    #region NewGamePlayerMessage_e : string

    /// <summary>
    /// Heading for the player setup step, where each slot takes one of the three states named by
    /// the GameOptionGuide fields below.
    /// </summary>
    [System.NonSerializedAttribute()]
    public static string NewGamePlayerMessage_e = "Choose How Many Players";

    #endregion
    #region NewGamePlayerMessage_c : string

    [System.NonSerializedAttribute()]
    public static string NewGamePlayerMessage_c = "選擇多少玩家與電腦玩家";

    #endregion
    #region GameOptionGuide1_e : string

    /// <summary>
    /// The three slot states in the order human player, computer, absent; guide body four describes
    /// clicking a player icon to move between exactly these three.
    /// </summary>
    [System.NonSerializedAttribute()]
    public static string GameOptionGuide1_e = "Player";

    #endregion
    #region GameOptionGuide1_c : string

    [System.NonSerializedAttribute()]
    public static string GameOptionGuide1_c = "玩家控制";

    #endregion
    #region GameOptionGuide2_e : string

    [System.NonSerializedAttribute()]
    public static string GameOptionGuide2_e = "Computer";

    #endregion
    #region GameOptionGuide2_c : string

    [System.NonSerializedAttribute()]
    public static string GameOptionGuide2_c = "電腦玩家";

    #endregion
    #region GameOptionGuide3_e : string

    [System.NonSerializedAttribute()]
    public static string GameOptionGuide3_e = "Absent";

    #endregion
    #region GameOptionGuide3_c : string

    [System.NonSerializedAttribute()]
    public static string GameOptionGuide3_c = "缺席";

    #endregion
    #region NewGameErrMessage_player_e : string

    /// <summary>
    /// Error texts for the three start conditions the guide describes: at least one human player,
    /// at least one departure dice point, and at least two players in total.
    /// </summary>
    [System.NonSerializedAttribute()]
    public static string NewGameErrMessage_player_e = "Atleast One Player Required!";

    #endregion
    #region NewGameErrMessage_player_c : string

    [System.NonSerializedAttribute()]
    public static string NewGameErrMessage_player_c = "玩家數目不能少過一！";

    #endregion
    #region NewGameErrMessage_die_e : string

    [System.NonSerializedAttribute()]
    public static string NewGameErrMessage_die_e = "Atleast One Die Required!";

    #endregion
    #region NewGameErrMessage_die_c : string

    [System.NonSerializedAttribute()]
    public static string NewGameErrMessage_die_c = "骰子點數不能少過一";

    #endregion
    #region NewGameErrMessage_absent_e : string

    [System.NonSerializedAttribute()]
    public static string NewGameErrMessage_absent_e = "Game Not fun for solo!";

    #endregion
    #region NewGameErrMessage_absent_c : string

    [System.NonSerializedAttribute()]
    public static string NewGameErrMessage_absent_c = "一個人不好吧!";

    #endregion
    #region NewGameAITitle_e : string

    /// <summary>
    /// Difficulty heading followed by the levels, declared Hard, Normal, Easy in English and then
    /// again in Chinese.
    /// </summary>
    [System.NonSerializedAttribute()]
    public static string NewGameAITitle_e = "Difficulty";

    #endregion
    #region NewGameAITitle_c : string

    [System.NonSerializedAttribute()]
    public static string NewGameAITitle_c = "難度設定";

    #endregion
    #region NewGameAIHard_e : string

    [System.NonSerializedAttribute()]
    public static string NewGameAIHard_e = "Hard";

    #endregion
    #region NewGameAINormal_e : string

    [System.NonSerializedAttribute()]
    public static string NewGameAINormal_e = "Normal";

    #endregion
    #region NewGameAIEasy_e : string

    [System.NonSerializedAttribute()]
    public static string NewGameAIEasy_e = "Easy";

    #endregion
    #region NewGameAIHard_c : string

    [System.NonSerializedAttribute()]
    public static string NewGameAIHard_c = "困難";

    #endregion
    #region NewGameAINormal_c : string

    [System.NonSerializedAttribute()]
    public static string NewGameAINormal_c = "正常";

    #endregion
    #region NewGameAIEasy_c : string

    [System.NonSerializedAttribute()]
    public static string NewGameAIEasy_c = "容易";

    #endregion
    #region homeBtnLanguage_e : string

    /// <summary>
    /// Each value names the other language: the _e text is the Chinese name and the _c text is
    /// "English", so the button always names the language it switches to.
    /// </summary>
    [System.NonSerializedAttribute()]
    public static string homeBtnLanguage_e = "中文";

    #endregion
    #region homeBtnLanguage_c : string

    [System.NonSerializedAttribute()]
    public static string homeBtnLanguage_c = "English";

    #endregion
    #region homeSettingSoundOn_e : string

    /// <summary>
    /// The on and off labels are two fields per language; picking between them by the current sound
    /// state is left to the reader of these fields.
    /// </summary>
    [System.NonSerializedAttribute()]
    public static string homeSettingSoundOn_e = "Sound On";

    #endregion
    #region homeSettingSoundOn_c : string

    [System.NonSerializedAttribute()]
    public static string homeSettingSoundOn_c = "音效開啟";

    #endregion
    #region homeSettingSoundOff_e : string

    [System.NonSerializedAttribute()]
    public static string homeSettingSoundOff_e = "Sound Off";

    #endregion
    #region homeSettingSoundOff_c : string

    [System.NonSerializedAttribute()]
    public static string homeSettingSoundOff_c = "音效關閉";

    #endregion
    #region homeBtnReturn_e : string

    /// <summary>
    /// homeBtnReturn_c and GameMenu_close_c hold identical Chinese text, while their English twins
    /// differ (Return against Resume).
    /// </summary>
    [System.NonSerializedAttribute()]
    public static string homeBtnReturn_e = "Return";

    #endregion
    #region homeBtnReturn_c : string

    [System.NonSerializedAttribute()]
    public static string homeBtnReturn_c = "返回";

    #endregion
    #region GameMenu_close_e : string

    /// <summary>
    /// Game menu labels, eight per language, declared as an English block and then a Chinese block
    /// in one order: close, guide, language, quit, rate, sound, continue, AI.
    /// </summary>
    [System.NonSerializedAttribute()]
    public static string GameMenu_close_e = "Resume";

    #endregion
    #region GameMenu_guide_e : string

    [System.NonSerializedAttribute()]
    public static string GameMenu_guide_e = "Guide";

    #endregion
    #region GameMenu_language_e : string

    [System.NonSerializedAttribute()]
    public static string GameMenu_language_e = "Language";

    #endregion
    #region GameMenu_quit_e : string

    [System.NonSerializedAttribute()]
    public static string GameMenu_quit_e = "Quit";

    #endregion
    #region GameMenu_rate_e : string

    [System.NonSerializedAttribute()]
    public static string GameMenu_rate_e = "Rate Us";

    #endregion
    #region GameMenu_sound_e : string

    [System.NonSerializedAttribute()]
    public static string GameMenu_sound_e = "Sound";

    #endregion
    #region GameMenu_continue_e : string

    [System.NonSerializedAttribute()]
    public static string GameMenu_continue_e = "Continue";

    #endregion
    #region GameMenu_AI_e : string

    [System.NonSerializedAttribute()]
    public static string GameMenu_AI_e = "Computer AI";

    #endregion
    #region GameMenu_close_c : string

    [System.NonSerializedAttribute()]
    public static string GameMenu_close_c = "返回";

    #endregion
    #region GameMenu_guide_c : string

    [System.NonSerializedAttribute()]
    public static string GameMenu_guide_c = "遊戲說明";

    #endregion
    #region GameMenu_language_c : string

    [System.NonSerializedAttribute()]
    public static string GameMenu_language_c = "語言";

    #endregion
    #region GameMenu_quit_c : string

    [System.NonSerializedAttribute()]
    public static string GameMenu_quit_c = "離開遊戲";

    #endregion
    #region GameMenu_rate_c : string

    [System.NonSerializedAttribute()]
    public static string GameMenu_rate_c = "遊戲評分";

    #endregion
    #region GameMenu_sound_c : string

    [System.NonSerializedAttribute()]
    public static string GameMenu_sound_c = "音效開關";

    #endregion
    #region GameMenu_continue_c : string

    [System.NonSerializedAttribute()]
    public static string GameMenu_continue_c = "繼續遊戲";

    #endregion
    #region GameMenu_AI_c : string

    [System.NonSerializedAttribute()]
    public static string GameMenu_AI_c = "電腦難度";

    #endregion
    #region GameMenu_AI_Hard_e : string

    /// <summary>
    /// Prefixed difficulty labels for the in-game menu. They name the same three levels as
    /// NewGameAIHard_e and its siblings, but as separate strings, so changing one set does not
    /// change the other.
    /// </summary>
    [System.NonSerializedAttribute()]
    public static string GameMenu_AI_Hard_e = "AI:Hard";

    #endregion
    #region GameMenu_AI_Normal_e : string

    [System.NonSerializedAttribute()]
    public static string GameMenu_AI_Normal_e = "AI:Normal";

    #endregion
    #region GameMenu_AI_Easy_e : string

    [System.NonSerializedAttribute()]
    public static string GameMenu_AI_Easy_e = "AI:Easy";

    #endregion
    #region GameMenu_AI_Hard_c : string

    [System.NonSerializedAttribute()]
    public static string GameMenu_AI_Hard_c = "難度：困難";

    #endregion
    #region GameMenu_AI_Normal_c : string

    [System.NonSerializedAttribute()]
    public static string GameMenu_AI_Normal_c = "難度：正常";

    #endregion
    #region GameMenu_AI_Easy_c : string

    [System.NonSerializedAttribute()]
    public static string GameMenu_AI_Easy_c = "難度：容易";

    #endregion
    #region PopupHome_e : string

    /// <summary>
    /// Popup questions, four pairs, each worded as a yes-or-no question.
    /// </summary>
    [System.NonSerializedAttribute()]
    public static string PopupHome_e = "Quit the game and go back to home screen?";

    #endregion
    #region PopupHome_c : string

    [System.NonSerializedAttribute()]
    public static string PopupHome_c = "離開遊戲並返回主畫面嗎？";

    #endregion
    #region PopupJalmedex_e : string

    [System.NonSerializedAttribute()]
    public static string PopupJalmedex_e = "Open developer site on browser?";

    #endregion
    #region PopupJalmedex_c : string

    [System.NonSerializedAttribute()]
    public static string PopupJalmedex_c = "開啟瀏覽器進入開發者網站嗎？";

    #endregion
    #region PopupRate_e : string

    [System.NonSerializedAttribute()]
    public static string PopupRate_e = "Please support us by rating this game?";

    #endregion
    #region PopupRate_c : string

    [System.NonSerializedAttribute()]
    public static string PopupRate_c = "給予我們鼓勵, 請給遊戲評分？";

    #endregion
    #region PopupUnlock_e : string

    [System.NonSerializedAttribute()]
    public static string PopupUnlock_e = "Get Pro version ? (All maps unlock)";

    #endregion
    #region PopupUnlock_c : string

    [System.NonSerializedAttribute()]
    public static string PopupUnlock_c = "購買完美版?(開啟所有版圖)";

    #endregion
    /// <summary>
    /// Rebuilds all four guide arrays from scratch on each call. Headers are literals and come out
    /// the same every time. Bodies are read from the GuideText fields as they stand at that moment.
    /// </summary>
    public virtual void Start()
    {
	// A new array replaces any earlier one, so running Start again yields one set of entries and
	// does not append a second.
	GuideHeaderArray_e = new UnityScript.Lang.Array();
	// Headers arrive in groups of 7, 7 and 3 strings, and the bodies below in groups of 6, 6 and
	// 5. The group edges differ, but both totals are 17, and pairing holds by overall position.
	// For example, Auto-Save is the 13th header and sits in the second group, while GuideText13_e,
	// the 13th body, opens the third body group.
	GuideHeaderArray_e.Add("RevoLudo", new object[]{"Goal", "Boards", "Player Setting", "Dice to Depart", "Starting", "Momo\'s Home"});
	GuideHeaderArray_e.Add("Dice", new object[]{"Momo Jump", "Momo Crash", "Destination", "Victory", "Auto-Save", "Menu Button"});
	GuideHeaderArray_e.Add("Screen Lock", new object[]{"Route Indicator", "Thank You"});
	GuideTextArray_e = new UnityScript.Lang.Array();
	// Each Add stores the current values of the fields, and these values are null for any field
	// Main has not yet assigned.
	GuideTextArray_e.Add(GuideText1_e, new object[]{GuideText2_e, GuideText3_e, GuideText4_e, GuideText5_e, GuideText6_e});
	GuideTextArray_e.Add(GuideText7_e, new object[]{GuideText8_e, GuideText9_e, GuideText10_e, GuideText11_e, GuideText12_e});
	GuideTextArray_e.Add(GuideText13_e, new object[]{GuideText14_e, GuideText15_e, GuideText16_e, GuideText17_e});
	GuideHeaderArray_c = new UnityScript.Lang.Array();
	// Chinese headers follow the English topic order item for item, so one index works for either
	// language.
	GuideHeaderArray_c.Add("毛毛飛行棋", new object[]{"遊戲目標", "棋盤", "玩家設定", "骰子點數來啟程", "開始遊戲", "毛毛的家"});
	GuideHeaderArray_c.Add("骰子", new object[]{"毛毛跳", "毛毛撞", "終點", "勝出", "儲存遊戲", "遊戲設定"});
	GuideHeaderArray_c.Add("畫面鎖定", new object[]{"路徑指示", "多謝"});
	GuideTextArray_c = new UnityScript.Lang.Array();
	// Same three-call shape as the English bodies, with 6, 6 and 5 strings, keeping the Chinese
	// body total at 17 to match the Chinese headers.
	GuideTextArray_c.Add(GuideText1_c, new object[]{GuideText2_c, GuideText3_c, GuideText4_c, GuideText5_c, GuideText6_c});
	GuideTextArray_c.Add(GuideText7_c, new object[]{GuideText8_c, GuideText9_c, GuideText10_c, GuideText11_c, GuideText12_c});
	GuideTextArray_c.Add(GuideText13_c, new object[]{GuideText14_c, GuideText15_c, GuideText16_c, GuideText17_c});
    }

    /// <summary>
    /// Assigns every guide body. Each body is built line by line with string addition, and each
    /// piece except the last ends in a newline so the guide shows fixed line breaks. Start reads
    /// these fields, so this method has to run before Start to fill the arrays.
    /// </summary>
    public virtual void Main()
    {
	// Plain assignment on each first piece discards any earlier value, so a second Main call
	// rebuilds each body instead of doubling it.
	GuideText1_e = "RevoLudo is the classic Aeroplane Chess revamped with new\n";
	GuideText1_e += "elements and new boards design. Simple but very addictive.";
	GuideText2_e = "The goal is to drive all your 4 Momos to Destination. The first\n";
	GuideText2_e += "one drive all the Momos (Player controlled tokens) to the \n";
	GuideText2_e += "Destination win first prize. Player can continue to play and\n";
	GuideText2_e += "race for second or third prize.";
	GuideText3_e = "Player can choose a traditional board or completely new design\n";
	GuideText3_e += "board to start. Board style is showed on the button. Simply\n";
	GuideText3_e += "click the related button to start.";
	GuideText4_e = "You can choose 2 to 4 players to start a game. Click on the\n";
	GuideText4_e += "player icon to switch the controller is human control,\n";
	GuideText4_e += "computer AI or absent. The color of the button is the \n";
	GuideText4_e += "represent color. At least one Human controlled player \n";
	GuideText4_e += "required and minimum 2 players to start a game.";
	GuideText5_e = "Choose which points of dice to make Momo depart from home and\n";
	GuideText5_e += "start the journey. You can choose multiple point of dice from\n";
	GuideText5_e += "1 to 6. At least one point of dice require to start a game.";
	GuideText6_e = "Each players start with one represent color. And player with\n";
	GuideText6_e += "difference color have their own route to reach the goal.\n";
	// An escaped \' inside a C# string is just an apostrophe, so these pieces show single quotes
	// around terms such as Destination.
	GuideText6_e += "All players has same number of steps away from \'Destination\'.";
	GuideText7_e = "Each player with 4 Momos in their home, To make Momo depart\n";
	GuideText7_e += "from home, player need to roll a dice with the correct points\n";
	GuideText7_e += "defined by \'Dice to depart\'. Departed Momo will stay at\n";
	GuideText7_e += "\'Starting Point\' and ready to move out.";
	GuideText8_e = "Player take turn to roll a dice. After a dice rolled player can\n";
	GuideText8_e += "choose a Momo depart from home if requirement fulfilled or to\n";
	GuideText8_e += "move a Momo forward. Got a \'6\' will awarded extra roll. Got \'6\'\n";
	GuideText8_e += "3 times in a roll will be punished with \'Retreat\'. All Momos\n";
	GuideText8_e += "other than accomplished will send back to home.";
	GuideText9_e = "When a Mono walk over a step with the color same as her\n";
	GuideText9_e += "represent color. She able to jump additional 4 steps. This not\n";
	GuideText9_e += "apply to all circumstances. For instance: Momo cannot jump\n";
	GuideText9_e += "after crashed another Momos. Only one jump available for each\n";
	GuideText9_e += "move.";
	GuideText10_e = "When Momo walk over a step that have a Momo with difference\n";
	GuideText10_e += "color on it. She will crash that Momo and send her back to\n";
	GuideText10_e += "home.";
	GuideText11_e = "When Momo walk over \'Destination\' will send back to home and\n";
	GuideText11_e += "marked as \'Accomplish\'. When all 4 Momos marked as\n";
	GuideText11_e += "\'Accomplish\' will win the game.";
	GuideText12_e = "When a player win the game. A score board will display with\n";
	GuideText12_e += "each players\' score. You can choose either continue or quit\n";
	GuideText12_e += "the game.";
	// Body thirteen, which describes saving, pairs with the 13th header, Auto-Save.
	GuideText13_e = "Game save after each player turn. To load saved game by\n";
	GuideText13_e += "choosing \'Continue\' on the home screen.";
	GuideText14_e = "Click the button on the top right corner to open game menu.\n";
	GuideText14_e += "Here you can find the buttons of game setting and related\n";
	GuideText14_e += "informations.";
	GuideText15_e = "You can use one finger to drag on screen to rotate or 2 fingers\n";
	GuideText15_e += "pinch the screen to zoom in and out. A button with screen\n";
	GuideText15_e += "symbol on the bottom right corner is to lock the screen and\n";
	GuideText15_e += "avoid the screen from rotate and pinching.";
	GuideText16_e = "A button on the bottom right corner is to display the route of\n";
	GuideText16_e += "current player. A shining orb will move along the route from\n";
	GuideText16_e += "beginning to the destination point.";
	GuideText17_e = "Thanks for playing RevoLudo. Our goal is to create more unique\n";
	GuideText17_e += "and innovative games. Hope to bring you more surprise and\n";
	GuideText17_e += "enjoyment. Please visit momostudio.example for latest news and update.\n";
	GuideText17_e += "Rate us on AppStore is greatly appreciated, simply click\n";
	GuideText17_e += "\'Rate Us\' button on game menu.";
	// Chinese bodies use the same numbering, but their pieces are not line for line with the
	// English ones: GuideText2_c has two pieces, GuideText2_e has four.
	GuideText1_c = "毛毛飛行棋是由傳統的飛行棋改編的，加入大量新的元素，\n";
	GuideText1_c += "全新設計的版圖，玩法簡單但非常吸引與容易上癮。";
	GuideText2_c = "遊戲主要目的是控制主角‘毛毛’走至目的地為之勝出，\n";
	GuideText2_c += "第二個完成的取得第二名，如此類推。";
	GuideText3_c = "在主畫面可以選擇全統或新設計的棋盤來開始，棋盤的樣式\n";
	GuideText3_c += "顯示在按鈕上，按下相對的棋盤按鈕便可。";
	GuideText4_c = "可以選擇2﹣4個人參加遊戲，點擊玩家按鈕便可改變設定，\n";
	GuideText4_c += "分別是人類玩家，電腦控制與不出席三種，而代表顏色亦在\n";
	GuideText4_c += "此選定。請注意：每個遊戲最少要2名玩家，最少一個是人\n";
	GuideText4_c += "類玩家。";
	GuideText5_c = "每個玩家需擲到特定的點數方可令毛毛離開家園並啓程，\n";
	GuideText5_c += "而這個點數在這裡設定，按相對的點數令其啓動，\n";
	GuideText5_c += "可以多選但最少要一個。";
	GuideText6_c = "每名玩家會有一隻代表顏色，在玩家設定時選擇好的，\n";
	GuideText6_c += "有4隻毛毛在家中等候出發，每人去終點的路徑都不同，\n";
	GuideText6_c += "但格數是一樣多的。";
	GuideText7_c = "4隻毛毛在家中等候出發，當玩家擲到可啟程的點數時，\n";
	GuideText7_c += "便可選一隻毛毛出發，此時毛毛便會移到準備的位置，\n";
	GuideText7_c += "等候下一輪玩家再擲骰子來移動。";
	GuideText8_c = "玩家輪流擲骰子，擲玩骰子可選擇移動毛毛，如果擲到了6，\n";
	GuideText8_c += "可獲獎多一次擲骰子的幾會，如果連續3次6的話，除了完成\n";
	GuideText8_c += "任務的毛毛之外，其他的全部要返回家。";
	GuideText9_c = "當毛毛移到當同顏色的格子時，會進行毛毛跳而移前多4步，\n";
	GuideText9_c += "但不適用於所有棋盤或位置。而每一次移動只可跳一次。";
	GuideText10_c = "當毛毛移到一個格時，而那格已經有其他玩家的毛毛，\n";
	GuideText10_c += "這時候其他玩家的毛毛就會被迫返家。";
	GuideText11_c = "當毛毛成功移到終點後，便會返回家園並顯示為完成任務。\n";
	GuideText11_c += "當所有的毛毛都完成任務後，便會勝出遊戲。";
	GuideText12_c = "當第一名玩家勝出後，便成為第一名，各人所得的分數都會\n";
	GuideText12_c += "顯示，這時可選擇繼續遊戲來爭奪第二，三名。亦可以選擇\n";
	GuideText12_c += "離開來返回主畫面。";
	GuideText13_c = "遊戲會在每一個玩家完成移動後自動儲存進度。當下次繼續時\n";
	GuideText13_c += "只需在主畫面選擇繼續遊戲便成。";
	GuideText14_c = "在畫面的右上方是設定按鍵，點擊後會開啟功能設定視窗，\n";
	GuideText14_c += "這時可選擇相對的設定按鍵來更改。";
	GuideText15_c = "這是一個立體的空間，可以通過一隻手指來轉換角度，或兩隻\n";
	GuideText15_c += "手指來放大縮小，方便用戶的喜好來設定，畫面的右下方有一\n";
	GuideText15_c += "個按鍵是來鎖定畫面的轉動，接下後便會鎖定，鎖定後畫面就\n";
	GuideText15_c += "不能轉動，再按一下這按鍵就會解鎖。";
	GuideText16_c = "在畫面的右下方有一個按鍵是來顯示當前的玩家的路徑，按下後\n";
	GuideText16_c += "有一個發光球會由毛毛家一直走到終點，玩家的毛毛將會依照這\n";
	GuideText16_c += "個路徑去到終點。";
	// The last body is built in five pieces; nothing in Main touches the arrays, so this text
	// reaches GuideTextArray_c only through a Start call made afterwards.
	GuideText17_c = "多謝你選擇毛毛飛行棋，我們的目的是開發出別具特式，創新有\n";
	GuideText17_c += "趣的遊戲，希望帶給玩家不同的樂趣與體驗。請瀏覽momostudio.example\n";
	GuideText17_c += "開發團隊網頁來接收最新動向。請支持我們並在AppStore打上\n";
	GuideText17_c += "評價，只需在遊戲設定內按下‘遊戲評分’鍵，進入AppStore下\n";
	GuideText17_c += "輸入評分，感激不盡！";
    }
}
