/*
 * Sets the text of the home screen's TextMesh labels, found by name or child path through
 * GameObject.Find, to either the Chinese or the English strings in GlobalLanguage. GameObject.Find
 * returns only active objects, so every named label must be active when this runs. Each branch
 * makes fourteen assignments to thirteen distinct objects. "NewGamePlayerMessage" is written
 * twice, and the second write decides its text: NewGamePlayerMessage_c or NewGamePlayerMessage_e.
 * "BtnBackToHome" and "BtnBackToStageSelection" both show homeBtnReturn.
 */
using UnityEngine;

[System.Serializable]
public class HomeLanguage : MonoBehaviour{

    /// <summary>
    /// lang is compared exactly, so only "chinese" selects Chinese. Any other value, such as
    /// "english", "Chinese" or null, falls to the English branch. The lookups run on every call,
    /// with no cached references, so the result always reflects the current scene.
    /// </summary>
    public virtual void ChangeTexture (string lang){

        // Language Text 
        if(lang == "chinese"){
            ((TextMesh) GameObject.Find("BtnNew/3DText").GetComponent(typeof(TextMesh))).text = GlobalLanguage.homeBtnNewGame_c;
            ((TextMesh) GameObject.Find("BtnContinue/3DText").GetComponent(typeof(TextMesh))).text = GlobalLanguage.homeBtnContinue_c;
            ((TextMesh) GameObject.Find("StageMessage").GetComponent(typeof(TextMesh))).text = GlobalLanguage.homeStageMessage_c;
            ((TextMesh) GameObject.Find("BtnBackToHome/3DText").GetComponent(typeof(TextMesh))).text = GlobalLanguage.homeBtnReturn_c;
             ((TextMesh) GameObject.Find("NewGamePlayerMessage").GetComponent(typeof(TextMesh))).text = GlobalLanguage.NewGameDiceMessage_c;
            ((TextMesh) GameObject.Find("BtnBackToStageSelection/3DText").GetComponent(typeof(TextMesh))).text = GlobalLanguage.homeBtnReturn_c;
            ((TextMesh) GameObject.Find("BtnStartGame/3DText").GetComponent(typeof(TextMesh))).text = GlobalLanguage.homeNewGameBtnStartGame_c;
            ((TextMesh) GameObject.Find("NewGameDiceMessage").GetComponent(typeof(TextMesh))).text = GlobalLanguage.NewGameDiceMessage_c;
            ((TextMesh) GameObject.Find("NewGamePlayerMessage").GetComponent(typeof(TextMesh))).text = GlobalLanguage.NewGamePlayerMessage_c;
            ((TextMesh) GameObject.Find("GameOptionGuide1").GetComponent(typeof(TextMesh))).text = GlobalLanguage.GameOptionGuide1_c;
            ((TextMesh) GameObject.Find("GameOptionGuide2").GetComponent(typeof(TextMesh))).text = GlobalLanguage.GameOptionGuide2_c;
            ((TextMesh) GameObject.Find("GameOptionGuide3").GetComponent(typeof(TextMesh))).text = GlobalLanguage.GameOptionGuide3_c; 
            ((TextMesh) GameObject.Find("BtnLanguage/3DText").GetComponent(typeof(TextMesh))).text = GlobalLanguage.homeBtnLanguage_c;
            ((TextMesh) GameObject.Find("NewGameAIMessage").GetComponent(typeof(TextMesh))).text = GlobalLanguage.NewGameAITitle_c;
        } else {
            ((TextMesh) GameObject.Find("BtnNew/3DText").GetComponent(typeof(TextMesh))).text = GlobalLanguage.homeBtnNewGame_e;
            ((TextMesh) GameObject.Find("BtnContinue/3DText").GetComponent(typeof(TextMesh))).text = GlobalLanguage.homeBtnContinue_e;
            ((TextMesh) GameObject.Find("StageMessage").GetComponent(typeof(TextMesh))).text = GlobalLanguage.homeStageMessage_e;
            ((TextMesh) GameObject.Find("BtnBackToHome/3DText").GetComponent(typeof(TextMesh))).text = GlobalLanguage.homeBtnReturn_e;
            ((TextMesh) GameObject.Find("NewGamePlayerMessage").GetComponent(typeof(TextMesh))).text = GlobalLanguage.homeNewGameBtnStartGame_e;
            ((TextMesh) GameObject.Find("BtnBackToStageSelection/3DText").GetComponent(typeof(TextMesh))).text = GlobalLanguage.homeBtnReturn_e;
            ((TextMesh) GameObject.Find("BtnStartGame/3DText").GetComponent(typeof(TextMesh))).text = GlobalLanguage.homeNewGameBtnStartGame_e;
            ((TextMesh) GameObject.Find("NewGameDiceMessage").GetComponent(typeof(TextMesh))).text = GlobalLanguage.NewGameDiceMessage_e;
            ((TextMesh) GameObject.Find("NewGamePlayerMessage").GetComponent(typeof(TextMesh))).text = GlobalLanguage.NewGamePlayerMessage_e;
            ((TextMesh) GameObject.Find("GameOptionGuide1").GetComponent(typeof(TextMesh))).text = GlobalLanguage.GameOptionGuide1_e;
            ((TextMesh) GameObject.Find("GameOptionGuide2").GetComponent(typeof(TextMesh))).text = GlobalLanguage.GameOptionGuide2_e;
            ((TextMesh) GameObject.Find("GameOptionGuide3").GetComponent(typeof(TextMesh))).text = GlobalLanguage.GameOptionGuide3_e; 
            ((TextMesh) GameObject.Find("BtnLanguage/3DText").GetComponent(typeof(TextMesh))).text = GlobalLanguage.homeBtnLanguage_e;
             ((TextMesh) GameObject.Find("NewGameAIMessage").GetComponent(typeof(TextMesh))).text = GlobalLanguage.NewGameAITitle_e;
        }
    }
}
