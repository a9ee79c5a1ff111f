/*
 * Runs a yes/no popup that stays parked at y = 1 until PopupOpen is started with an action name.
 * Opening stores the action, sets HomeScript.popupIsOpen to block the home buttons, and shows the
 * message in the current language. It then springs the popup from y 0.1 to 0. "BtnPopupYes" runs
 * PopupAction for the stored action and then closes, while "BtnPopupNo" closes directly. Closing
 * clears popupIsOpen and tweens the popup back to y 1.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class HomePopup : MonoBehaviour {

    public GameObject popup;
    public GameObject PopupMsg;

    private string _action;

    public virtual void Awake(){
        popup = this.gameObject;
        popup.SetActive(true);

        // hide popup in the first place
        Vector3 hiddenPos = popup.transform.position;
        hiddenPos.y = 1;
        popup.transform.position = hiddenPos;

        PopupMsg = GameObject.Find("PopupMessage");
    }

    public virtual void BtnClicked (object btn){
        print("popup btn clicked : " + btn);

        // YES
        if(Equals(btn, "BtnPopupYes")) {
           PopupAction();
        }

        // NO or Cancel
        if(Equals(btn, "BtnPopupNo")) {
           PopupClose();
        }

    }

    /// <summary>
    /// As an IEnumerator this runs only under StartCoroutine. An action other than "jalmedex" or
    /// "unlock" leaves _msg null for the message text.
    /// </summary>
    public virtual IEnumerator PopupOpen (object action){

        // define action in private variable, for PopupAction()
        _action = (string) action;

        HomeScript.popupIsOpen = true;

        string _msg = null;

        // define popup message
        if(_action == "jalmedex"){
           // Any language other than "english" picks the Chinese string.
           if(HomeScript.language == "english") _msg = GlobalLanguage.PopupJalmedex_e;
           else  _msg =  GlobalLanguage.PopupJalmedex_c;
        }

        if(_action == "unlock"){
           if(HomeScript.language == "english") _msg = GlobalLanguage.PopupUnlock_e;
           else  _msg =  GlobalLanguage.PopupUnlock_c;
        }

        ((GUIText) PopupMsg.GetComponent(typeof(GUIText))).text = _msg;

        // Stops a close tween that may still be running so it cannot pull the popup back toward y
        // 1 during the open animation.
        iTween.Stop(popup);

        yield return new WaitForSeconds(0.01f);

        Vector3 startPos = popup.transform.position;
        startPos.y = 0.1f;
        popup.transform.position = startPos;

        iTween.MoveTo(popup, iTween.Hash("y", 0, "easetype", "easeOutElastic", "time", .5f));
    }

    // DO BUTTON ACTION
    public virtual void PopupAction(){

        if(_action == "jalmedex"){
            Application.OpenURL("https://www.gamestudio.example");
        }


        // UNLOCK NEW CONTENT
        if(_action == "unlock"){
            print("Unlock Process");
        }

        PopupClose();
    }

    // Close Popup 
    public virtual void PopupClose(){
        HomeScript.popupIsOpen = false;
        iTween.MoveTo(popup, iTween.Hash("y", 1, "time", .5f));
    }
}
