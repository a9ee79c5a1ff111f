/*
 * Runs the in-game UI: a slide-in menu, a yes/no popup, a guide panel and a game-over ranking
 * screen, each hidden off-screen and moved in or out along y with iTween. BtnClicked receives
 * every button click by name and sends it to the matching handler. Sound, language and AI settings
 * are held in GameData, shown on the menu, and written to PlayerPrefs. The action field carries
 * the popup's purpose from the button that opens it to PopupAction. The GameData flags menuIsOpen
 * and popupIsOpen are set and cleared here as windows open and close. At game over, each colour is
 * scored with CheckScore, the colours are ranked by score, and the best rank reached for the stage
 * is stored.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class GUIScript : MonoBehaviour
{
    public FlowControl _FlowControl;
    public AlertScript _Alert;

    public GameObject gameMenu;
    public GameObject BtnOpenMenu;
    public Texture2D btnTexSoundOn;
    public Texture2D btnTexSoundOff;
    public Texture2D BtnLangEnglish;
    public Texture2D BtnLangChinese;
    public Texture2D btnTexAIHard;
    public Texture2D btnTexAINormal;
    public Texture2D btnTexAIEasy;

    public GameObject gameOver;
    public GameObject gameOverBtnContinue; 

    public GameObject rank1;
    public GameObject rank2;
    public GameObject rank3;
    public GameObject rank4;
    public GameObject rankTxt1;
    public GameObject rankTxt2;
    public GameObject rankTxt3;
    public GameObject rankTxt4;
    public Texture2D iconYellow;
    public Texture2D iconGreen;
    public Texture2D iconRed;
    public Texture2D iconBlue;
    public Texture2D iconQ;
    public Texture2D iconX;

    public GameObject guideGroup;
    public GuideScript _GuideScript;

    /// <summary>
    /// Counts the colours that CheckScore finds still in play (entry 5 equal to 0);
    /// DisplayGameOverScreen resets it before scoring and hides the continue button when it is
    /// below 2.
    /// </summary>
    public int numPlayer = 0;

    public GameObject popup;
    public GameObject PopupMsg;

    /// <summary>
    /// Holds the window that owns the open state; the open-menu button closes the menu only when
    /// this is the menu, so it does nothing while the game-over screen is up.
    /// </summary>
    public GameObject activeWindow;
    /// <summary>
    /// Set by the button that opens the popup; PopupOpen reads it to pick the message and
    /// PopupAction reads it to decide what "yes" does.
    /// </summary>
    public string action;

    /// <summary>
    /// On the Home scene _FlowControl is not looked up here and keeps its inspector value.
    /// </summary>
    public virtual void Start()
    {
        if ( Application.loadedLevelName != "Home" )
            _FlowControl = (FlowControl)GameObject.Find("Scripts").GetComponent(typeof(FlowControl));

        _Alert = (AlertScript)GameObject.Find("AlertManager").GetComponent(typeof(AlertScript));

        // GameObject.Find only finds active objects, so these windows are turned on before their
        // children are looked up here and in later Find calls, and then hidden by position
        // instead.
        gameMenu.SetActive(true);
        gameOver.SetActive(true);
        guideGroup.SetActive(true);
        _GuideScript = (GuideScript)GameObject.Find("GuideGroup").GetComponent(typeof(GuideScript));

        // The menu, game-over screen and guide wait at y = -1 while hidden and slide up to 0 when
        // shown.
        int yPositionGameMenu = -1;
        Vector3 position = gameMenu.transform.position;
        position.y = yPositionGameMenu;
        gameMenu.transform.position = position;

        int yPositionGameOver = -1;
        Vector3 posGOver = gameOver.transform.position;
        posGOver.y = yPositionGameOver;
        gameOver.transform.position = posGOver;

        int yPositionGuide = -1;
        Vector3 posGuide = guideGroup.transform.position;
        posGuide.y = yPositionGuide;
        guideGroup.transform.position = posGuide;

        popup.SetActive(true);
        // The popup waits at y = 1, the opposite side from the other windows, and PopupClose sends
        // it back there.
        int yPositionPopup = 1;
        Vector3 posPopup = popup.transform.position;
        posPopup.y = yPositionPopup;
        popup.transform.position = posPopup;

        PopupMsg = GameObject.Find("PopupMessage");
    }

    /// <summary>
    /// The name checks are separate ifs, not else-ifs; since the names differ, each click still
    /// reaches at most one handler, after the shared click sound.
    /// </summary>
    public virtual void BtnClicked( string btnName )
    {
        _FlowControl.SoundPlay("btn");
        // Menu //
        if (btnName == "BtnOpenMenu")
        {
            if (GameData.menuIsOpen == false)
            {
                GameData.menuIsOpen = true;
                activeWindow = this.gameMenu;
                StartCoroutine(MenuOpen());
            }
            else
            {
                // A second press of the open button closes only the menu itself, not whatever
                // other window has set menuIsOpen.
                if (activeWindow.name == "Menu")
                {
                    GameData.menuIsOpen = false;
                    activeWindow = null;
                    MenuClose();
                }
            }
        }
        if (btnName == "BtnCloseMenu")
        {
            GameData.menuIsOpen = false;
            activeWindow = null;
            MenuClose();

            // Only this close path calls ChangeActive on the open button's GUIBtnOpenMenu; closing
            // through the open button's toggle skips it.
            GUIBtnOpenMenu _BtnOpenMenu = (GUIBtnOpenMenu)BtnOpenMenu.GetComponent(typeof(GUIBtnOpenMenu));
            _BtnOpenMenu.ChangeActive();
        }
        if (btnName == "BtnQuit")
        {
            this.action = "home";
            StartCoroutine(PopupOpen());
        }
        if (btnName == "BtnRate")
        {
            this.action = "rate";
            StartCoroutine(PopupOpen());
        }
        if (btnName == "BtnJalmedex")
        {
            this.action = "jalmedex";
            StartCoroutine(PopupOpen());
        }
        if (btnName == "BtnUnlock")
        {
            this.action = "unlock";
            StartCoroutine(PopupOpen());
        }
        if (btnName == "BtnSound")
        {
            ChangeSound();
        }
        if (btnName == "BtnLanguage")
        {
            ChangeLanguage();
        }
        if (btnName == "BtnAI")
        {
            ChangeAI();
        }

        // Game Over //
        if (btnName == "BtnCloseMenuGO")
        {
            this.GameOverClose();
        }
        if (btnName == "BtnQuitGO")
        {
            this.action = "home";
            
            StartCoroutine(PopupOpen());
        }

        // Guide //
        if (btnName == "BtnGuide")
        {
            this.GuideOpen();
        }

        // Popup //
        if (btnName == "BtnPopupYes")
        {
            this.PopupAction();
        }
        if (btnName == "BtnPopupNo")
        {
            this.PopupClose();
        }

    }

    /// <summary>
    /// Refreshes the labels and the sound, language and AI icons from the current settings before
    /// showing the menu, so they always match the stored values.
    /// </summary>
    public virtual IEnumerator MenuOpen()
    {
        _FlowControl.SoundPlay("menuopen");

        ChangeGameMenuLabel(GameData.language);
        if (GameData.sound == "yes")
            GameObject.Find("BtnSound").GetComponent<GUITexture>().texture = btnTexSoundOn;
        else
            GameObject.Find("BtnSound").GetComponent<GUITexture>().texture = btnTexSoundOff;
        // Only "english" shows the English icon; any other language value shows the Chinese one.
        if (GameData.language == "english")
            GameObject.Find("BtnLanguage").GetComponent<GUITexture>().texture = BtnLangEnglish;
        else
            GameObject.Find("BtnLanguage").GetComponent<GUITexture>().texture = BtnLangChinese;

        DisplayAI();

        // Any tween still running on the menu, such as a close in progress, is stopped first so it
        // does not fight the new move; after a short wait the menu is placed at y = -0.1 and eased
        // up to 0.
        iTween.Stop(gameMenu);
        yield return new WaitForSeconds(0.01f);

        float yMenuPosition = -0.1f;
        Vector3 position = gameMenu.transform.position;
        position.y = yMenuPosition;
        gameMenu.transform.position = position;

        iTween.MoveTo(gameMenu, iTween.Hash("y", 0, "easetype", "easeOutElastic", "time", 0.5f));
    }
    public virtual void MenuClose()
    {
        iTween.MoveTo(gameMenu, iTween.Hash("y", -1, "easetype", "easeOutElastic", "time", 0.5f));
        _FlowControl.SoundPlay("menuclose");
    }

    /// <summary>
    /// Any lang other than the string "chinese", including null, gets the English labels, and the
    /// game-over labels are set along with the menu labels.
    /// </summary>
    public virtual void ChangeGameMenuLabel( object lang )
    {

        if ( object.Equals(lang, "chinese") )
        {
            GameObject.Find("menulabel_close").GetComponent<GUIText>().text = GlobalLanguage.GameMenu_close_c;
            GameObject.Find("menulabel_guide").GetComponent<GUIText>().text = GlobalLanguage.GameMenu_guide_c;
            GameObject.Find("menulabel_language").GetComponent<GUIText>().text = GlobalLanguage.GameMenu_language_c;
            GameObject.Find("menulabel_quit").GetComponent<GUIText>().text = GlobalLanguage.GameMenu_quit_c;
            GameObject.Find("menulabel_rate").GetComponent<GUIText>().text = GlobalLanguage.GameMenu_rate_c;
            GameObject.Find("menulabel_sound").GetComponent<GUIText>().text = GlobalLanguage.GameMenu_sound_c;
            GameObject.Find("menulabel_AI").GetComponent<GUIText>().text = GlobalLanguage.GameMenu_AI_c;
            
            // Game Over //       
            GameObject.Find("menulabel_continueGO").GetComponent<GUIText>().text = GlobalLanguage.GameMenu_continue_c;
            GameObject.Find("menulabel_quitGO").GetComponent<GUIText>().text = GlobalLanguage.GameMenu_quit_c;
        }
        else
        {
            GameObject.Find("menulabel_close").GetComponent<GUIText>().text = GlobalLanguage.GameMenu_close_e;
            GameObject.Find("menulabel_guide").GetComponent<GUIText>().text = GlobalLanguage.GameMenu_guide_e;
            GameObject.Find("menulabel_language").GetComponent<GUIText>().text = GlobalLanguage.GameMenu_language_e;
            GameObject.Find("menulabel_quit").GetComponent<GUIText>().text = GlobalLanguage.GameMenu_quit_e;
            GameObject.Find("menulabel_rate").GetComponent<GUIText>().text = GlobalLanguage.GameMenu_rate_e;
            GameObject.Find("menulabel_sound").GetComponent<GUIText>().text = GlobalLanguage.GameMenu_sound_e;
            GameObject.Find("menulabel_AI").GetComponent<GUIText>().text = GlobalLanguage.GameMenu_AI_e;
            
            // Game Over //       
            GameObject.Find("menulabel_continueGO").GetComponent<GUIText>().text = GlobalLanguage.GameMenu_continue_e;
            GameObject.Find("menulabel_quitGO").GetComponent<GUIText>().text = GlobalLanguage.GameMenu_quit_e;
        }

        // The generic AI label set above is then replaced with the label for the current
        // difficulty.
        DisplayAI();
    }

    /// <summary>
    /// Cycles normal to hard, hard to easy, and any other value, including easy or an unknown
    /// string, to normal, then saves the choice under "ai".
    /// </summary>
    public virtual void ChangeAI()
    {
        if ( GameData.AI == "hard" )
            GameData.AI = "easy";
        else if ( GameData.AI == "normal" )
            GameData.AI = "hard";
        else
            GameData.AI = "normal";

        DisplayAI();

        PlayerPrefs.SetString("ai",GameData.AI);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Any AI value other than "hard" or "normal" is shown as easy, and only the language "chinese"
    /// picks the Chinese text.
    /// </summary>
    public virtual void DisplayAI()
    {
        if ( GameData.AI == "hard" )
        {
            GameObject.Find("BtnAI").GetComponent<GUITexture>().texture = btnTexAIHard;
            if ( GameData.language == "chinese" )
                GameObject.Find("menulabel_AI").GetComponent<GUIText>().text = GlobalLanguage.GameMenu_AI_Hard_c;
            else 
                GameObject.Find("menulabel_AI").GetComponent<GUIText>().text = GlobalLanguage.GameMenu_AI_Hard_e;
        }
        else
        {
            if ( GameData.AI == "normal" )
            {
                GameObject.Find("BtnAI").GetComponent<GUITexture>().texture = btnTexAINormal;
                if ( GameData.language == "chinese" )
                    GameObject.Find("menulabel_AI").GetComponent<GUIText>().text = GlobalLanguage.GameMenu_AI_Normal_c;
                else 
                    GameObject.Find("menulabel_AI").GetComponent<GUIText>().text = GlobalLanguage.GameMenu_AI_Normal_e;
            }
            else
            {
                if ( GameData.language == "chinese" )
                    GameObject.Find("menulabel_AI").GetComponent<GUIText>().text = GlobalLanguage.GameMenu_AI_Easy_c;
                else 
                    GameObject.Find("menulabel_AI").GetComponent<GUIText>().text = GlobalLanguage.GameMenu_AI_Easy_e;
                GameObject.Find("BtnAI").GetComponent<GUITexture>().texture = btnTexAIEasy;
            }
        }
    }

    /// <summary>
    /// Only "no" turns sound on; any other value, including "yes", turns it off.
    /// AudioListener.volume mutes or restores all audio at once, and the alert is shown in the
    /// current language.
    /// </summary>
    public virtual void ChangeSound()
    {
        if ( GameData.sound == "no" )
        {         
            GameData.sound = "yes";
            PlayerPrefs.SetString("sound","yes");
            AudioListener.volume = 1;
            GameObject.Find("BtnSound").GetComponent<GUITexture>().texture = btnTexSoundOn;
            StartCoroutine(_Alert.DisplayAlert("soundon","setting",GameData.language));
        }
        else
        {
            GameData.sound = "no";
            PlayerPrefs.SetString("sound","no");
            AudioListener.volume = 0;
            GameObject.Find("BtnSound").GetComponent<GUITexture>().texture = btnTexSoundOff;
            StartCoroutine(_Alert.DisplayAlert("soundoff","setting",GameData.language));
        }
        PlayerPrefs.Save();
    }

    /// <summary>
    /// Only "english" switches to Chinese; any other value goes back to English. The labels are
    /// rewritten before the choice is saved.
    /// </summary>
    public virtual void ChangeLanguage()
    {
        if ( GameData.language == "english" )
        {
            GameData.language = "chinese";
            ChangeGameMenuLabel( GameData.language );
            PlayerPrefs.SetString("language","chinese");
            GameObject.Find("BtnLanguage").GetComponent<GUITexture>().texture = BtnLangChinese;
            StartCoroutine(_Alert.DisplayAlert("chinese","setting",GameData.language));
        }
        else
        {
            GameData.language = "english";
            ChangeGameMenuLabel( GameData.language );
            PlayerPrefs.SetString("language","english");
            GameObject.Find("BtnLanguage").GetComponent<GUITexture>().texture = BtnLangEnglish;
            StartCoroutine(_Alert.DisplayAlert("english","setting",GameData.language));
        }
        PlayerPrefs.Save();
    }

    public virtual IEnumerator PopupOpen()
    {
        _FlowControl.SoundPlay("menuopen");
        // Shares popupIsOpen with the guide panel.
        GameData.popupIsOpen = true;
        
        string _msg = null;
        // Here any language other than "english" gives the Chinese text, and an action that
        // matches none of the four cases leaves the message null.
        if( action == "home" )
            if( GameData.language == "english" )
                _msg = GlobalLanguage.PopupHome_e;
            else
                _msg = GlobalLanguage.PopupHome_c;
        if( action == "rate" )
            if( GameData.language == "english" )
                _msg = GlobalLanguage.PopupRate_e;
            else
                _msg = GlobalLanguage.PopupRate_c;
        if( action == "jalmedex" )
            if( GameData.language == "english" )
                _msg = GlobalLanguage.PopupJalmedex_e;
            else
                _msg = GlobalLanguage.PopupJalmedex_c;
        if( action == "unlock" )
            if( GameData.language == "english" )
                _msg = GlobalLanguage.PopupUnlock_e;
            else
                _msg = GlobalLanguage.PopupUnlock_c;
            
        PopupMsg.GetComponent<GUIText>().text = _msg;

        // Same sequence as MenuOpen: stop any running tween, wait briefly, place the popup just
        // above centre at y = 0.1, then ease it down to 0.
        iTween.Stop(popup);
        yield return new WaitForSeconds(0.01f);

        float yPositionPop = 0.1f;
        Vector3 posPop = popup.transform.position;
        posPop.y = yPositionPop;
        popup.transform.position = posPop;

        iTween.MoveTo(popup, iTween.Hash("y", 0, "easetype", "easeOutElastic", "time", 0.5f));
    }
    /// <summary>
    /// Each recognised action runs its step, and the popup closes in every case, including when
    /// action matches nothing.
    /// </summary>
    public virtual void PopupAction()
    {
        if ( action == "home" )
            Application.LoadLevel("Home");
        if ( action == "jalmedex" )
            Application.OpenURL("https://www.studio.example");
        if ( action == "rate" )
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.app");
        if ( action == "unlock" )
            print("Unlock Process");
        this.PopupClose();
    }

    public virtual void PopupClose()
    {
        GameData.popupIsOpen = false;
        // No easetype is given here, so iTween's default easing is used for the close, unlike the
        // elastic open.
        iTween.MoveTo( popup, iTween.Hash("y", 1, "time", 0.5f)  );
        _FlowControl.SoundPlay("menuclose");
    }

    public virtual void DisplayGameOverScreen()
    {
        _FlowControl.SoundPlay("gameover");
        // Taking the open state with the game-over screen as the active window keeps the open-menu
        // button from opening or closing anything while the ranking is shown.
        GameData.menuIsOpen = true;
        activeWindow = gameOver;
        numPlayer = 0;
        // endIndex is the last index of each colour's step array, which CheckScore compares
        // against the step entries to spot ones that reached the end.
        int yScore = CheckScore(GameData.playerYStepIndex, GameData.stepYellowArray.length - 1);
        print("Y:" + yScore);
        int gScore = CheckScore(GameData.playerGStepIndex, GameData.stepGreenArray.length - 1);
        print("G:" + gScore);
        int rScore = CheckScore(GameData.playerRStepIndex, GameData.stepRedArray.length - 1);
        print("R:" + rScore);
        int bScore = CheckScore(GameData.playerBStepIndex, GameData.stepBlueArray.length - 1);
        print("B:" + bScore);

        List<int> scoreArray = new List<int>();
        scoreArray.Add(yScore);
        scoreArray.Add(gScore);
        scoreArray.Add(rScore);
        scoreArray.Add(bScore);
        // Ascending sort, so -1 scores for absent colours land at the front and the loop below,
        // running from index 3 down, ranks the highest score first. Example: Y=6000, G=-1, R=540,
        // B=540 sorts to [-1, 540, 540, 6000] and gives icons Yellow, Red, Blue, X.
        scoreArray.Sort();
        
        List<Texture2D> playerRankArray = new List<Texture2D>();
        UnityScript.Lang.Array isAIArray = new UnityScript.Lang.Array();
        // Each pass ranks the first colour, yellow, green, red, blue, with that score and no rank
        // yet, so colours on one score take one place each. isAIArray gets no entry for -1
        // scores, so its indices follow the ranked colours, not the -1 slots.
        bool[] ranked = new bool[4];
        for (int i=3; i>-1; i--)
        {
            int score = scoreArray[i];
            // Absent colours get the X icon, and because -1 sorts lowest they always take the last
            // places.
            if ( score == -1 )
                playerRankArray.Add(iconX);  
            else
            {
                if ( score == yScore && !ranked[0] )
                {
                    ranked[0] = true;
                    playerRankArray.Add(iconYellow);
                    isAIArray.Add(GameData.playerAIArray[0]);
                }
                else if ( score == gScore && !ranked[1] )
                {
                    ranked[1] = true;
                    playerRankArray.Add(iconGreen);
                    isAIArray.Add(GameData.playerAIArray[1]);
                }
                else if ( score == rScore && !ranked[2] )
                {
                    ranked[2] = true;
                    playerRankArray.Add(iconRed);
                    isAIArray.Add(GameData.playerAIArray[2]);
                }
                else if ( score == bScore && !ranked[3] )
                {
                    ranked[3] = true;
                    playerRankArray.Add(iconBlue);
                    isAIArray.Add(GameData.playerAIArray[3]); 
                }
            }   
        }
        // Every pass adds exactly one icon, since each non -1 score belongs to a colour not yet
        // ranked, so all four indices exist.
        rank1.GetComponent<GUITexture>().texture = playerRankArray[0];
        rank2.GetComponent<GUITexture>().texture = playerRankArray[1];
        rank3.GetComponent<GUITexture>().texture = playerRankArray[2];
        rank4.GetComponent<GUITexture>().texture = playerRankArray[3];

        // A rank slot whose score is -1 keeps whatever text it already had. In the example above,
        // rankTxt1 shows 6000, rankTxt2 and rankTxt3 show 540, and rankTxt4 is left as it was.
        if ( scoreArray[3] != -1 ) rankTxt1.GetComponent<GUIText>().text = scoreArray[3].ToString();
        if ( scoreArray[2] != -1 ) rankTxt2.GetComponent<GUIText>().text = scoreArray[2].ToString();
        if ( scoreArray[1] != -1 ) rankTxt3.GetComponent<GUIText>().text = scoreArray[1].ToString();
        if ( scoreArray[0] != -1 ) rankTxt4.GetComponent<GUIText>().text = scoreArray[0].ToString();

        // rank becomes the 1-based position of the first entry equal to false in ranking order; in
        // the example, if only Red is false, rank is 2. If no entry is false, rank stays 0.
        int rank = 0;
        print(isAIArray);
        for (int i=0; i<isAIArray.length; i++)
            if ( object.Equals(isAIArray[i], false) )
            {
                rank = i + 1;
                break;
            }
        SavePlayerRanking(rank,GameData._stage);

        ChangeGameMenuLabel( GameData.language );
        // The continue button and its label are hidden unless at least two colours are still in
        // play.
        if ( numPlayer < 2 )
        {
            gameOverBtnContinue.SetActive(false);
            GameObject.Find("menulabel_continueGO").SetActive(false);
        }

        // No time is given, so the slide-in uses iTween's default duration.
        iTween.MoveTo(gameOver, iTween.Hash("y", 0, "easetype", "easeOutElastic") );
    }

    /// <summary>
    /// Returns -1 when entry 0 is 0. A nonzero entry 5 of 1, 2 or 3 gives a fixed 6000, 4000 or
    /// 2000, and any other nonzero value gives 0. When entry 5 is 0, entries 1 to 4 are summed: 500
    /// for a value equal to endIndex, nothing for 0, otherwise the value plus 20. Example with
    /// endIndex 56: entries 10, 0, 56, 3 give 30 + 0 + 500 + 23 = 553. The most that sum can reach,
    /// 4 × 500 = 2000, equals the score for entry 5 = 3, and such ties are settled by colour order.
    /// </summary>
    public virtual int CheckScore(int[] intArray, int endIndex)
    {   
        if ( intArray[0] == 0 )
            return -1;
        else
        {
            int score = 0;
            if ( intArray[5] == 0 )
            {
                numPlayer++;
                for (int i=1; i < 5; i++)
                {
                    int _step = intArray[i];
                    if ( _step == endIndex )
                        score += 500;
                    else if ( _step != 0 )
                        score += (_step + 20);
                }
            }
            else
            {
                if ( intArray[5] == 1 ) score = 6000;
                if ( intArray[5] == 2 ) score = 4000;
                if ( intArray[5] == 3 ) score = 2000;
            }
            return score;
        }
    }

    /// <summary>
    /// Lower rank numbers are better; a stored 0 counts as no rank yet. Example: stored 3 and new 2
    /// saves 2, while stored 2 and new 3 keeps 2. The whole array is saved under "stagerank".
    /// </summary>
    public virtual void SavePlayerRanking(int _rank, int _stage)
    {
        int oldRank = GameData.playerStageRanking[_stage];
        print("this rank" + _rank);
        print("last rank :" + oldRank );
        if ( _rank < oldRank || oldRank == 0 )
        {
            GameData.playerStageRanking[_stage] = _rank;
            PlayerPrefsX.SetIntArray("stagerank",GameData.playerStageRanking);
            PlayerPrefs.Save();
            print("new rank saved " + _rank + "/stage:" + _stage );
        }
    }

    public virtual void GameOverClose()
    {
        GameData.menuIsOpen = false;
        // Slides the screen back to y = -1 with iTween's default easing and duration.
        iTween.MoveTo(gameOver, iTween.Hash("y", -1) );

        _FlowControl.SoundPlay("menuclose");

        activeWindow = null;

        // Outside the Home scene, closing the game-over screen hands control back to FlowControl
        // through PlayerFinishMove.
        if (Application.loadedLevelName != "Home")
            StartCoroutine(_FlowControl.PlayerFinishMove(false,null));
    }

    /// <summary>
    /// Uses popupIsOpen rather than menuIsOpen, and always reopens the guide at page 0 before
    /// sliding it up from y = -0.1.
    /// </summary>
    public virtual void GuideOpen()
    {
        _FlowControl.SoundPlay("menuopen");
        GameData.popupIsOpen = true;

        StartCoroutine(this._GuideScript.ChangePage(0));

        float yPositionGuide = -0.1f;
        Vector3 posGuide = guideGroup.transform.position;
        posGuide.y = yPositionGuide;
        guideGroup.transform.position = posGuide;

        iTween.MoveTo(guideGroup, iTween.Hash("y", 0, "easetype", "easeOutElastic", "time", 0.5f));
    } 
    
    /// <summary>
    /// Unlike the other closes, this one uses linear easing, and it clears popupIsOpen at once
    /// rather than when the slide ends.
    /// </summary>
    public virtual void GuideClose()
    {
        iTween.MoveTo(guideGroup, iTween.Hash("y", -1, "easetype", "linear", "time", 0.5f));
        _FlowControl.SoundPlay("menuclose");
        GameData.popupIsOpen = false;
    }


}
