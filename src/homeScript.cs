/*
 * Runs a home menu whose HomeMenu object is rotated by iTween between faces: 0 for home, 90 for
 * stage selection, 180 for new-game setup, and 270 as the turn that leads into loading a stage
 * scene. Start restores language, sound and per-stage rankings from PlayerPrefs and paints the
 * rating icons. Clicked takes a button name and sends it to the matching action. StartCheck
 * validates the player and dice choices and fills the static step and dice arrays. SaveData then
 * persists them together with the stage and AI level, and LoadStage rotates the menu so EnterStage
 * can load "Stage" plus the saved number.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class HomeScript : MonoBehaviour {
	
public GameObject HomeMenu;
	
public HomeLanguage _Lang;
public HomePopup _popup;
public HomeAudioScript _Audio;

public GameObject gameTitle;
	
[System.NonSerialized] public static string activePlayer;
/// <summary>
/// Each step array has six entries; StartCheck puts 1 in the first slot for a human seat, 2 for a
/// computer seat, and leaves all zeros for an absent seat.
/// </summary>
[System.NonSerialized] public static int[] playerYStepIndex;
[System.NonSerialized] public static int[] playerGStepIndex;
[System.NonSerialized] public static int[] playerRStepIndex;
[System.NonSerialized] public static int[] playerBStepIndex;
/// <summary>
/// Slot k holds k+1 when die k+1 is selected and 0 otherwise.
/// </summary>
[System.NonSerialized] public static int[] diceToLaunchArray;
[System.NonSerialized] public static int diceSix;
	
/// <summary>
/// Indexed directly by stage number, so 13 slots cover stages 0 to 12; a value of 0 hides a stage's
/// rating, and 1 to 4 pick rankIcon1 to rankIcon4.
/// </summary>
[System.NonSerialized] public static int[] playerStageRanking;
[System.NonSerialized] public static string	ai;
	
/// <summary>
/// Entry 0 is a placeholder string so that a rank value can be used directly as the index of its
/// icon.
/// </summary>
public UnityScript.Lang.Array rankIconArray;
public Material rankIcon1;
public Material rankIcon2;
public Material rankIcon3;
public Material rankIcon4;

public Material stage1Label;
public Material stage2Label;
public Material stage3Label;
public Material stage4Label;
public Material stage5Label;
public Material stage6Label;

public Material stage10Label;
public Material stage11Label;
public Material stage12Label;


public GameObject NewGameLabelStage;

public GameObject btnAIHard;
public GameObject btnAINormal;
public GameObject btnAIEasy;
public Material matNormal;
public Material matActive;

/// <summary>
/// Stays 0 until a stage button is clicked; SaveData writes it as the "stage" key.
/// </summary>
private int _stage = 0;

[System.NonSerialized] public static string language;
[System.NonSerialized] public static string sound;
/// <summary>
/// Read by Clicked to drop every click while it is true; no code here sets it.
/// </summary>
[System.NonSerialized] public static bool popupIsOpen;


	public virtual void Awake() {
		
		gameTitle = GameObject.Find("GameTitle");
		NewGameLabelStage = GameObject.Find("NewGameLabelStage");
		
		// ScaleFrom starts the title at the given scale and animates it back to its current scale
		// over one second.
		iTween.ScaleFrom(gameTitle, new Hashtable { {"scale", new Vector3(0.5F,1,0.2F)}, {"time", 1}, {"easetype", "easeOutElastic"} });
		// Allocated here in Awake, before Start reads them; the zero-filled ranking array is what
		// gets saved on a first launch.
		playerYStepIndex = new int[6];
		playerGStepIndex = new int[6];
		playerRStepIndex = new int[6];
		playerBStepIndex = new int[6];
		diceToLaunchArray = new int[6];
		playerStageRanking = new int[13];
		Application.targetFrameRate = 60;
	}
	
	public virtual void Start () {
		_Lang = GetComponent<HomeLanguage>();
		_popup = GameObject.Find("Popup").GetComponent<HomePopup>();
		_Audio = GameObject.Find("HomeAudioControler").GetComponent<HomeAudioScript>();

		HomeMenu.transform.rotation = Quaternion.identity;
		
		// On first launch the language is Chinese when the system language is Chinese and English
		// otherwise, and it is saved at once.
		if (PlayerPrefs.HasKey("language")) {
			language = PlayerPrefs.GetString("language");
		} else {
			if (Application.systemLanguage == SystemLanguage.Chinese) {
				language = "chinese";
			} else {
				language = "english";
			}
			PlayerPrefs.SetString("language",language);
			PlayerPrefs.Save();
		}
		_Lang.ChangeTexture(language);
		
		// The "yes" default is not written to PlayerPrefs; only ChangeSound persists the sound
		// setting.
		if (PlayerPrefs.HasKey("sound")) {
			sound = PlayerPrefs.GetString("sound");
		} else {
			sound = "yes";
		}
		SetSound(sound);
		
		// A stored ranking replaces the zero array; otherwise the zeros are stored, so the key
		// exists on later launches.
		if (PlayerPrefs.HasKey("stagerank")) {
			playerStageRanking = PlayerPrefsX.GetIntArray("stagerank");
		} else {
			PlayerPrefsX.SetIntArray("stagerank",playerStageRanking);
			PlayerPrefs.Save();
		}

		foreach (int d in playerStageRanking) {
			print("stage rank index "+d);
		}

		rankIconArray = new UnityScript.Lang.Array();
		rankIconArray.Add(
			"",
			rankIcon1,
			rankIcon2,
			rankIcon3,
			rankIcon4
		);

		int i;

		// Only stages 1 to 6 and 10 to 12 have buttons, so 7 to 9 are skipped; for example,
		// ranking[3] = 2 gives BtnStage3/Rating the rankIcon2 material.
		for (i=1;i<7;i++) {
			int starIndexFor_1_6 = playerStageRanking[i];

			if (starIndexFor_1_6 == 0) {
				GameObject.Find("BtnStage"+i+"/Rating").SetActive(false);
			} else {
				GameObject.Find("BtnStage"+i+"/Rating").GetComponent<Renderer>().material = (Material)rankIconArray[starIndexFor_1_6];
			}
		}

		for (i=10;i<13;i++) {
			int starIndexFor_10_12 = playerStageRanking[i];

			if (starIndexFor_10_12 == 0) {
				GameObject.Find("BtnStage"+i+"/Rating").SetActive(false);
			} else {
				GameObject.Find("BtnStage"+i+"/Rating").GetComponent<Renderer>().material = (Material)rankIconArray[starIndexFor_10_12];
			}
		}

		// The AI level is reset to normal on every Start and is never read back from PlayerPrefs.
		ai = "normal";
		DisplayAIButton(ai);
	}

	/// <summary>
	/// Every check below is a separate if with no else, and object.Equals lets a string button name
	/// match the literal; the "btn" sound plays for any click that gets past the popup guard, even
	/// one that matches no button.
	/// </summary>
	public virtual void Clicked(object btnName) {
		if (popupIsOpen == true) { 
			return; // ignore all buttons when popup is opened
		}
		_Audio.Play("btn");
		
	if (object.Equals(btnName, "JalmedexLogo")) {
		StartCoroutine (_popup.PopupOpen("jalmedex"));
	}
	if (object.Equals(btnName, "BtnNew")) {
		_Audio.Play("homechangeface");
		iTween.RotateTo(HomeMenu, new Hashtable { {"rotation", new Vector3(0,0,90)} });
	}
	if (object.Equals(btnName, "BtnContinue")) {
		// Continue does nothing unless a game was saved before; LoadStage checks the same key
		// again.
		if (PlayerPrefs.HasKey("record")) {
			LoadStage();
		}
	}
	// Both BtnNew and this button turn the menu to the 90-degree stage-selection face.
	if (object.Equals(btnName, "BtnBackToStageSelection")) {
		_Audio.Play("homechangeface");
		iTween.RotateTo(HomeMenu, new Hashtable { {"rotation", new Vector3(0,0,90)} });
	}
	if (object.Equals(btnName, "BtnBackToHome")) {
		_Audio.Play("homechangeface");
		iTween.RotateTo(HomeMenu, new Hashtable { {"rotation", new Vector3(0,0,0)} });
	}
	
	// Each stage button records its number, and EnterNewGameFace reads it to pick the label.
	if (object.Equals(btnName, "BtnStage1")) {
		_stage = 1;
		EnterNewGameFace();
	}
	if (object.Equals(btnName, "BtnStage2")) {
		_stage = 2;
		EnterNewGameFace();
	}
	if (object.Equals(btnName, "BtnStage3")) {
		_stage = 3;
		EnterNewGameFace();
	}
	if (object.Equals(btnName, "BtnStage4")) {
		_stage = 4;
		EnterNewGameFace();
	}
	if (object.Equals(btnName, "BtnStage5")) {
		_stage = 5;
		EnterNewGameFace();
	}
	if (object.Equals(btnName, "BtnStage6")) {
		_stage = 6;
		EnterNewGameFace();
	}
	if (object.Equals(btnName, "BtnStage10")) {
		_stage = 10;
		EnterNewGameFace();
	}
	if (object.Equals(btnName, "BtnStage11")) {
		_stage = 11;
		EnterNewGameFace();
	}
	if (object.Equals(btnName, "BtnStage12")) {
		_stage = 12;
		EnterNewGameFace();
	}
	
	if (object.Equals(btnName, "BtnStartGame")) {
		StartCoroutine (StartCheck());
	}
	
	if (object.Equals(btnName, "BtnLanguage")) {
		ChangeLanguage();
	}

	if (object.Equals(btnName, "BtnSound")) {
		ChangeSound();
	}
	
	if (object.Equals(btnName, "BtnAIHard")) {
		ChangeAI("hard");
	}
	if (object.Equals(btnName, "BtnAINormal")) {
		ChangeAI("normal");
	}
	if (object.Equals(btnName, "BtnAIEasy")) {
		ChangeAI("easy");
	}
	
	}

	/// <summary>
	/// A _stage value outside 1 to 6 and 10 to 12 leaves the label material unchanged. Any old
	/// validation message is cleared before the menu turns to the 180-degree setup face.
	/// </summary>
	public virtual void EnterNewGameFace() {
		if (_stage ==1) {
			NewGameLabelStage.GetComponent<Renderer>().material = stage1Label;
		}
		if (_stage ==2) {
			NewGameLabelStage.GetComponent<Renderer>().material = stage2Label;
		}
		if (_stage ==3) {
			NewGameLabelStage.GetComponent<Renderer>().material = stage3Label;
		}
		if (_stage ==4) {
			NewGameLabelStage.GetComponent<Renderer>().material = stage4Label;
		}
		if (_stage ==5) {
			NewGameLabelStage.GetComponent<Renderer>().material = stage5Label;
		}
		if (_stage ==6) {
			NewGameLabelStage.GetComponent<Renderer>().material = stage6Label;
		}
		
		if (_stage ==10) {
			NewGameLabelStage.GetComponent<Renderer>().material = stage10Label;
		}
		if (_stage ==11) {
			NewGameLabelStage.GetComponent<Renderer>().material = stage11Label;
		}
		if (_stage ==12) {
			NewGameLabelStage.GetComponent<Renderer>().material = stage12Label;
		}
		
		GameObject.Find("NewGameErrMessage").GetComponent<TextMesh>().text = "";
		_Audio.Play("homechangeface");
		iTween.RotateTo(HomeMenu, new Hashtable { {"rotation", new Vector3(0,0,180)} });
	}
	
	/// <summary>
	/// Any value other than "english" switches to English. SetSound and DisplayAIButton are called
	/// again because they write text that depends on the language.
	/// </summary>
	public virtual void ChangeLanguage() {
		if (language=="english") {
			language="chinese";
			_Lang.ChangeTexture("chinese");
		} else {
			language="english";
			_Lang.ChangeTexture("english");
		}
		SetSound(sound);
		DisplayAIButton(ai);
		PlayerPrefs.SetString("language",language);
		PlayerPrefs.Save();
	}
	
	/// <summary>
	/// Any value other than "no", including null, becomes "no".
	/// </summary>
	public virtual void ChangeSound() {
		if (sound == "no") {
			sound = "yes";
		} else {
			sound = "no";
		}
		SetSound(sound);
		PlayerPrefs.SetString("sound",sound);
		PlayerPrefs.Save();
	}
	
	/// <summary>
	/// Only "no" mutes the audio; any other value sets the volume to 1. The button text is chosen
	/// by the current language.
	/// </summary>
	public virtual void SetSound(string s) {
		if (s == "no") {
			AudioListener.volume = 0;
			if (language == "chinese") {
				GameObject.Find("BtnSound/3DText").GetComponent<TextMesh>().text = GlobalLanguage.homeSettingSoundOff_c;
			} else {
				GameObject.Find("BtnSound/3DText").GetComponent<TextMesh>().text = GlobalLanguage.homeSettingSoundOff_e;
			}
		} else {
			AudioListener.volume = 1;
			if (language == "chinese") {
				GameObject.Find("BtnSound/3DText").GetComponent<TextMesh>().text = GlobalLanguage.homeSettingSoundOn_c;
			} else {
				GameObject.Find("BtnSound/3DText").GetComponent<TextMesh>().text = GlobalLanguage.homeSettingSoundOn_e;
			}
		}
	}

	/// <summary>
	/// The checks run in order: at least one human seat, at most two absent seats, and at least one
	/// selected die. Each failure shows a message, plays an alert and ends the coroutine before any
	/// shared state is changed. For example, yellow human with green, red and blue absent gives 3
	/// absent seats and is rejected.
	/// </summary>
	public virtual IEnumerator StartCheck() {
		GUIPlayerActiveBtn _pY = GameObject.Find("BtnNumPlayerY").GetComponent<GUIPlayerActiveBtn>();
		GUIPlayerActiveBtn _pG = GameObject.Find("BtnNumPlayerG").GetComponent<GUIPlayerActiveBtn>();
		GUIPlayerActiveBtn _pR = GameObject.Find("BtnNumPlayerR").GetComponent<GUIPlayerActiveBtn>();
		GUIPlayerActiveBtn _pB = GameObject.Find("BtnNumPlayerB").GetComponent<GUIPlayerActiveBtn>();
		
		if (_pY.thisPlayer != "player" && 
			_pG.thisPlayer != "player" &&
			_pR.thisPlayer != "player" &&
			_pB.thisPlayer != "player") {
			DisplayErrNoPlayer();
			_Audio.Play("alert");
			yield break;
		}
		
		
		int _numOfAbsent = 0;
		if (_pY.thisPlayer == "none") {
			_numOfAbsent++;
		}
		if (_pG.thisPlayer == "none") {
			_numOfAbsent++;
		}
		if (_pR.thisPlayer == "none") {
			_numOfAbsent++;
		}
		if (_pB.thisPlayer == "none") {
			_numOfAbsent++;
		}
		
		if (_numOfAbsent >2) {
			DisplayErrAbsent();
			_Audio.Play("alert");
			yield break;
		}
		
		GUIDiceActiveBtn _d1 = GameObject.Find("BtnDiceToLaunch1").GetComponent<GUIDiceActiveBtn>();
		GUIDiceActiveBtn _d2 = GameObject.Find("BtnDiceToLaunch2").GetComponent<GUIDiceActiveBtn>();
		GUIDiceActiveBtn _d3 = GameObject.Find("BtnDiceToLaunch3").GetComponent<GUIDiceActiveBtn>();
		GUIDiceActiveBtn _d4 = GameObject.Find("BtnDiceToLaunch4").GetComponent<GUIDiceActiveBtn>();
		GUIDiceActiveBtn _d5 = GameObject.Find("BtnDiceToLaunch5").GetComponent<GUIDiceActiveBtn>();
		GUIDiceActiveBtn _d6 = GameObject.Find("BtnDiceToLaunch6").GetComponent<GUIDiceActiveBtn>();
		
		if ( _d1.thisActive == false &&
			_d2.thisActive == false &&
			_d3.thisActive == false &&
			_d4.thisActive == false &&
		 	_d5.thisActive == false &&
			_d6.thisActive == false) {
			DisplayErrNoDie();
			_Audio.Play("alert");
			yield break;
		}
		
		
		// The first seat that is present, in the order yellow, green, red, blue, becomes the
		// starting player; the checks above guarantee that at least two seats are present.
		if (_pY.thisPlayer != "none") {
			activePlayer = "yellow";
		} else if (_pG.thisPlayer != "none") {
			activePlayer = "green";
		} else if (_pR.thisPlayer != "none") {
			activePlayer = "red";
		} else {
			activePlayer = "blue";
		}
		
		// Fresh arrays are assigned rather than reused, so no values are left over from an earlier
		// setup.
		if (_pY.thisPlayer == "player") {
			playerYStepIndex = new int[] {1,0,0,0,0,0};
		} else if (_pY.thisPlayer == "computer") {
			playerYStepIndex = new int[] {2,0,0,0,0,0};
		} else {
			playerYStepIndex = new int[6];
		}

		if (_pG.thisPlayer == "player") {
			playerGStepIndex = new int[] {1,0,0,0,0,0};
		} else if (_pG.thisPlayer == "computer") {
			playerGStepIndex = new int[] {2,0,0,0,0,0};
		} else {
			playerGStepIndex = new int[6];
		}

		if (_pR.thisPlayer == "player") {
			playerRStepIndex = new int[] {1,0,0,0,0,0};
		} else if (_pR.thisPlayer == "computer") {
			playerRStepIndex = new int[] {2,0,0,0,0,0};
		} else {
			playerRStepIndex =  new int[6];
		}

		if (_pB.thisPlayer == "player") {
			playerBStepIndex = new int[] {1,0,0,0,0,0};
		} else if (_pB.thisPlayer == "computer") {
			playerBStepIndex = new int[] {2,0,0,0,0,0};
		} else {
			playerBStepIndex = new int[6];
		}
		
		// For example, with dice 2 and 5 selected the array becomes [0,2,0,0,5,0].
		if (_d1.thisActive==true) {
			diceToLaunchArray[0] = 1;
		} else {
			diceToLaunchArray[0] = 0;
		}
		if (_d2.thisActive==true) {
			diceToLaunchArray[1] = 2;
		} else {
			diceToLaunchArray[1] = 0;
		}
		if (_d3.thisActive==true) {
			diceToLaunchArray[2] = 3;
		} else {
			diceToLaunchArray[2] = 0;
		}
		if (_d4.thisActive==true) {
			diceToLaunchArray[3] = 4;
		} else {
			diceToLaunchArray[3] = 0;
		}
		if (_d5.thisActive==true) {
			diceToLaunchArray[4] = 5;
		} else {
			diceToLaunchArray[4] = 0;
		}
		if (_d6.thisActive==true) {
			diceToLaunchArray[5] = 6;
		} else {
			diceToLaunchArray[5] = 0;
		}
		

		// A new game starts with this counter at 0.
		diceSix = 0;

		SaveData();
		
		// LoadStage works only because SaveData has just written the "record" key.
		yield return new WaitForSeconds(0.1f);
		LoadStage();
	}

	public virtual void DisplayErrNoPlayer() {
		if (language == "chinese") {
			GameObject.Find("NewGameErrMessage").GetComponent<TextMesh>().text = GlobalLanguage.NewGameErrMessage_player_c;
		} else {
			GameObject.Find("NewGameErrMessage").GetComponent<TextMesh>().text = GlobalLanguage.NewGameErrMessage_player_e;
		}
	}

	public virtual void DisplayErrNoDie() {
		if (language == "chinese") {
			GameObject.Find("NewGameErrMessage").GetComponent<TextMesh>().text = GlobalLanguage.NewGameErrMessage_die_c;
		} else {
			GameObject.Find("NewGameErrMessage").GetComponent<TextMesh>().text = GlobalLanguage.NewGameErrMessage_die_e;
		}
	}

	public virtual void DisplayErrAbsent() {
		if (language == "chinese") {
			GameObject.Find("NewGameErrMessage").GetComponent<TextMesh>().text = GlobalLanguage.NewGameErrMessage_absent_c;
		} else {
			GameObject.Find("NewGameErrMessage").GetComponent<TextMesh>().text = GlobalLanguage.NewGameErrMessage_absent_e;
		}
	}

	/// <summary>
	/// Without a saved record nothing happens. Otherwise iTween turns the menu to 270 degrees and,
	/// when the turn ends, calls EnterStage on this object.
	/// </summary>
	public virtual void LoadStage() {
		if (PlayerPrefs.HasKey("record")) {
			_Audio.Play("homechangeface");
			iTween.RotateTo(HomeMenu, new Hashtable { {"rotation", new Vector3(0,0,270)}, {"oncomplete", "EnterStage"}, {"oncompletetarget", gameObject} });
		}
	}
	
	/// <summary>
	/// The stage comes from PlayerPrefs, not from _stage, so Continue loads whatever stage was
	/// saved last; a saved 3 loads the scene "Stage3".
	/// </summary>
	public virtual IEnumerator EnterStage() {
		yield return new WaitForSeconds(0.1f);
		int _s = PlayerPrefs.GetInt("stage");
		print("loading stage : "+"Stage"+_s);
		Application.LoadLevel("Stage"+_s);
	}
	

	/// <summary>
	/// Writing "record" as "yes" is what later lets Continue and LoadStage proceed.
	/// PlayerPrefs.Save flushes every key written here.
	/// </summary>
	public virtual void SaveData() {
		PlayerPrefs.SetInt("stage",_stage);
		PlayerPrefs.SetString("record","yes");
		
		PlayerPrefs.SetString("activePlayer",activePlayer);
		
		PlayerPrefsX.SetIntArray("playerYStepIndex",playerYStepIndex);
		PlayerPrefsX.SetIntArray("playerGStepIndex",playerGStepIndex);
		PlayerPrefsX.SetIntArray("playerRStepIndex",playerRStepIndex);
		PlayerPrefsX.SetIntArray("playerBStepIndex",playerBStepIndex);
		
		PlayerPrefsX.SetIntArray("diceToLaunchArray",diceToLaunchArray);
		
		PlayerPrefs.SetInt("diceSix",diceSix);
		
		PlayerPrefs.SetString("ai",ai);
		
		PlayerPrefs.Save();
		print("Game Saved");
	}
	
	public virtual void SoundPlay(string @event) {
		_Audio.Play(@event);
	}
	
	/// <summary>
	/// The choice stays in memory only; it is persisted when SaveData runs.
	/// </summary>
	public virtual void ChangeAI(string _ai) {
		ai = _ai;
		DisplayAIButton(ai);
	}
	
	/// <summary>
	/// All three buttons are first reset to matNormal and then exactly one is highlighted; any
	/// value other than "hard" or "easy" is shown as normal.
	/// </summary>
	public virtual void DisplayAIButton(object _ai) {
		if (language == "chinese") {
			GameObject.Find("NewGameAIMessage").GetComponent<TextMesh>().text = GlobalLanguage.NewGameAITitle_c;
		} else {
			GameObject.Find("NewGameAIMessage").GetComponent<TextMesh>().text = GlobalLanguage.NewGameAITitle_e;
		}
		btnAIHard.GetComponent<Renderer>().material = matNormal;
		btnAINormal.GetComponent<Renderer>().material = matNormal;
		btnAIEasy.GetComponent<Renderer>().material = matNormal;
		if(object.Equals(_ai, "hard")) {
			btnAIHard.GetComponent<Renderer>().material = matActive;
			if (language == "chinese") {
				GameObject.Find("NewGameAIChoosen").GetComponent<TextMesh>().text = GlobalLanguage.NewGameAIHard_c;
			} else {
				GameObject.Find("NewGameAIChoosen").GetComponent<TextMesh>().text = GlobalLanguage.NewGameAIHard_e;
			}
		} else if (object.Equals(_ai, "easy")) {
			btnAIEasy.GetComponent<Renderer>().material = matActive;
			if (language == "chinese") {
				GameObject.Find("NewGameAIChoosen").GetComponent<TextMesh>().text = GlobalLanguage.NewGameAIEasy_c;
			} else {
				GameObject.Find("NewGameAIChoosen").GetComponent<TextMesh>().text = GlobalLanguage.NewGameAIEasy_e;
			}
		} else {
			btnAINormal.GetComponent<Renderer>().material = matActive;
			if (language == "chinese") {
				GameObject.Find("NewGameAIChoosen").GetComponent<TextMesh>().text = GlobalLanguage.NewGameAINormal_c;
			} else {
				GameObject.Find("NewGameAIChoosen").GetComponent<TextMesh>().text = GlobalLanguage.NewGameAINormal_e;
			}
		}
	}

}
