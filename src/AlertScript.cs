/*
 * Slides a message board into view and back out, to show a short notice chosen by message key,
 * player and language. Start parks the board at the hidden height. DisplayAlert runs as a
 * coroutine: it cancels any running tween, snaps the board back to that height, has
 * DefinePlayerTexture set the background, swaps in the message texture, then queues one tween to
 * the shown height and a delayed one back down. Both methods assign textures through the
 * GUITexture components of AlertBackground and AlertMessage, so those objects must carry one.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityScript.Lang;

[Serializable]
public class AlertScript : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// This object's y position is written directly in Start and DisplayAlert, and the show and
    /// hide tweens animate it.
    /// </summary>
    public UnityEngine.GameObject AlertBoard;
    public UnityEngine.GameObject AlertBackground;
    public UnityEngine.GameObject AlertMessage;
    /// <summary>
    /// Background textures, one for each player colour plus one for "setting" notices;
    /// DefinePlayerTexture picks among them.
    /// </summary>
    public UnityEngine.Texture2D BackgroundYellow;
    public UnityEngine.Texture2D BackgroundGreen;
    public UnityEngine.Texture2D BackgroundRed;
    public UnityEngine.Texture2D BackgroundBlue;
    public UnityEngine.Texture2D BackgroundSetting;
    /// <summary>
    /// Message textures with no suffix or an _e suffix are used only when lang is exactly
    /// "english".
    /// </summary>
    public UnityEngine.Texture2D warning_crash;
    public UnityEngine.Texture2D warning_pass;
    public UnityEngine.Texture2D warning_extra;
    public UnityEngine.Texture2D warning_retreat;
    public UnityEngine.Texture2D warning_accomplish;
    public UnityEngine.Texture2D warning_setting_3dview_e;
    public UnityEngine.Texture2D warning_setting_topview_e;
    public UnityEngine.Texture2D warning_setting_viewlock_e;
    public UnityEngine.Texture2D warning_setting_viewunlock_e;
    public UnityEngine.Texture2D warning_setting_soundon_e;
    public UnityEngine.Texture2D warning_setting_soundoff_e;
    public UnityEngine.Texture2D warning_setting_language_e;
    public UnityEngine.Texture2D warning_setting_start_e;
    /// <summary>
    /// Counterparts of the fields above, picked whenever lang is anything other than "english",
    /// including null or empty.
    /// </summary>
    public UnityEngine.Texture2D warning_crash_c;
    public UnityEngine.Texture2D warning_pass_c;
    public UnityEngine.Texture2D warning_extra_c;
    public UnityEngine.Texture2D warning_retreat_c;
    public UnityEngine.Texture2D warning_accomplish_c;
    public UnityEngine.Texture2D warning_setting_3dview_c;
    public UnityEngine.Texture2D warning_setting_topview_c;
    public UnityEngine.Texture2D warning_setting_viewlock_c;
    public UnityEngine.Texture2D warning_setting_viewunlock_c;
    public UnityEngine.Texture2D warning_setting_soundon_c;
    public UnityEngine.Texture2D warning_setting_soundoff_c;
    public UnityEngine.Texture2D warning_setting_language_c;
    public UnityEngine.Texture2D warning_setting_start_c;
    /// <summary>
    /// Height of the board when hidden. Start, the snap-back in DisplayAlert and the closing tween
    /// all use it, so changing it moves all three.
    /// </summary>
    private float _alertHideY = 0.2f;
    /// <summary>
    /// Target height of the opening tween in DisplayAlert.
    /// </summary>
    private float _alertShowY;
    /// <summary>
    /// Delay in seconds given to the closing tween. Both tweens are queued in the same frame, so
    /// this counts from the moment the board starts to open.
    /// </summary>
    private int _messageDisplayTime = 2;

    /// <summary>
    /// Activates the board and places it at the hidden height before any alert is shown.
    /// </summary>
    public virtual void Start()
    {
        AlertBoard.SetActive(true);
        UnityEngine.Vector3 position = AlertBoard.transform.position;
        position.y = _alertHideY;
        AlertBoard.transform.position = position;
    }

    /// <summary>
    /// Must be started with StartCoroutine; calling it directly only builds the iterator, and
    /// nothing runs. msg picks the message texture, player the background, and lang the language
    /// variant.
    /// </summary>
    public virtual IEnumerator DisplayAlert(string msg, string player, string lang)
    {
        // Stops tweens left over from an earlier alert, so a new alert raised mid-animation does
        // not compete with the old show or hide motion.
        iTween.Stop(AlertBoard);
        // Everything below runs one tenth of a second after the call, in a later frame.
        yield return new UnityEngine.WaitForSeconds(0.1f);
        // Snaps the board to the hidden height so that each opening tween starts from the same
        // place, even if the last alert was cut off partway.
        UnityEngine.Vector3 position = AlertBoard.transform.position;
        position.y = _alertHideY;
        AlertBoard.transform.position = position;
        DefinePlayerTexture(player);
        // Each key is tested in its own if, with exact, case-sensitive string comparison. A key
        // that matches nothing leaves the previous alert's message texture in place. Example: msg
        // "pass" with lang "english" shows warning_pass; with lang "chinese" or null it shows
        // warning_pass_c.
        if (msg == "crash")
            if (lang == "english")
                ((UnityEngine.GUITexture)AlertMessage.GetComponent(typeof(UnityEngine.GUITexture))).texture = warning_crash;
            else
                ((UnityEngine.GUITexture)AlertMessage.GetComponent(typeof(UnityEngine.GUITexture))).texture = warning_crash_c;
        if (msg == "pass")
            if (lang == "english")
                ((UnityEngine.GUITexture)AlertMessage.GetComponent(typeof(UnityEngine.GUITexture))).texture = warning_pass;
            else
                ((UnityEngine.GUITexture)AlertMessage.GetComponent(typeof(UnityEngine.GUITexture))).texture = warning_pass_c;
        if (msg == "extra")
            if (lang == "english")
                ((UnityEngine.GUITexture)AlertMessage.GetComponent(typeof(UnityEngine.GUITexture))).texture = warning_extra;
            else
                ((UnityEngine.GUITexture)AlertMessage.GetComponent(typeof(UnityEngine.GUITexture))).texture = warning_extra_c;
        if (msg == "retreat")
            if (lang == "english")
                ((UnityEngine.GUITexture)AlertMessage.GetComponent(typeof(UnityEngine.GUITexture))).texture = warning_retreat;
            else
                ((UnityEngine.GUITexture)AlertMessage.GetComponent(typeof(UnityEngine.GUITexture))).texture = warning_retreat_c;
        if (msg == "accomplish")
            if (lang == "english")
                ((UnityEngine.GUITexture)AlertMessage.GetComponent(typeof(UnityEngine.GUITexture))).texture = warning_accomplish;
            else
                ((UnityEngine.GUITexture)AlertMessage.GetComponent(typeof(UnityEngine.GUITexture))).texture = warning_accomplish_c;
        if (msg == "3dview")
            if (lang == "english")
                ((UnityEngine.GUITexture)AlertMessage.GetComponent(typeof(UnityEngine.GUITexture))).texture = warning_setting_3dview_e;
            else
                ((UnityEngine.GUITexture)AlertMessage.GetComponent(typeof(UnityEngine.GUITexture))).texture = warning_setting_3dview_c;
        if (msg == "topview")
            if (lang == "english")
                ((UnityEngine.GUITexture)AlertMessage.GetComponent(typeof(UnityEngine.GUITexture))).texture = warning_setting_topview_e;
            else
                ((UnityEngine.GUITexture)AlertMessage.GetComponent(typeof(UnityEngine.GUITexture))).texture = warning_setting_topview_c;
        if (msg == "viewlock")
            if (lang == "english")
                ((UnityEngine.GUITexture)AlertMessage.GetComponent(typeof(UnityEngine.GUITexture))).texture = warning_setting_viewlock_e;
            else
                ((UnityEngine.GUITexture)AlertMessage.GetComponent(typeof(UnityEngine.GUITexture))).texture = warning_setting_viewlock_c;
        if (msg == "viewunlock")
            if (lang == "english")
                ((UnityEngine.GUITexture)AlertMessage.GetComponent(typeof(UnityEngine.GUITexture))).texture = warning_setting_viewunlock_e;
            else
                ((UnityEngine.GUITexture)AlertMessage.GetComponent(typeof(UnityEngine.GUITexture))).texture = warning_setting_viewunlock_c;
        if (msg == "soundon")
            if (lang == "english")
                ((UnityEngine.GUITexture)AlertMessage.GetComponent(typeof(UnityEngine.GUITexture))).texture = warning_setting_soundon_e;
            else
                ((UnityEngine.GUITexture)AlertMessage.GetComponent(typeof(UnityEngine.GUITexture))).texture = warning_setting_soundon_c;
        if (msg == "soundoff")
            if (lang == "english")
                ((UnityEngine.GUITexture)AlertMessage.GetComponent(typeof(UnityEngine.GUITexture))).texture = warning_setting_soundoff_e;
            else
                ((UnityEngine.GUITexture)AlertMessage.GetComponent(typeof(UnityEngine.GUITexture))).texture = warning_setting_soundoff_c;
        // These two keys ignore lang. Each shows the language texture whose suffix matches the key
        // itself: _c for "chinese" and _e for "english".
        if (msg == "chinese")
            ((UnityEngine.GUITexture)AlertMessage.GetComponent(typeof(UnityEngine.GUITexture))).texture = warning_setting_language_c;
        if (msg == "english")
            ((UnityEngine.GUITexture)AlertMessage.GetComponent(typeof(UnityEngine.GUITexture))).texture = warning_setting_language_e;
        if (msg == "start")
            if (lang == "english")
                ((UnityEngine.GUITexture)AlertMessage.GetComponent(typeof(UnityEngine.GUITexture))).texture = warning_setting_start_e;
            else
                ((UnityEngine.GUITexture)AlertMessage.GetComponent(typeof(UnityEngine.GUITexture))).texture = warning_setting_start_c;
        // The opening tween sets only y and an easing, so the other axes are left alone and
        // iTween's default duration applies. The elastic ease makes the board overshoot before it
        // settles.
        Boo.Lang.Hash showArgs = new Boo.Lang.Hash();
        showArgs.Add("y", _alertShowY);
        showArgs.Add("easetype", "easeOutElastic");
        iTween.MoveTo(AlertBoard, showArgs);
        // The closing tween lasts 1 second and starts after _messageDisplayTime seconds. With the
        // value 2, the board starts back down 2 seconds after the alert opens and is hidden about
        // 3 seconds in.
        Boo.Lang.Hash hideArgs = new Boo.Lang.Hash();
        hideArgs.Add("y", _alertHideY);
        hideArgs.Add("time", 1);
        hideArgs.Add("delay", _messageDisplayTime);
        iTween.MoveTo(AlertBoard, hideArgs);
    }

    /// <summary>
    /// "setting" selects BackgroundSetting and the four colour names select their own textures. Any
    /// other value, including null, leaves the background unchanged.
    /// </summary>
    public virtual void DefinePlayerTexture(string p)
    {
        if (p != "setting")
        {
            if (p == "yellow") ((UnityEngine.GUITexture)AlertBackground.GetComponent(typeof(UnityEngine.GUITexture))).texture = BackgroundYellow;
            if (p == "green") ((UnityEngine.GUITexture)AlertBackground.GetComponent(typeof(UnityEngine.GUITexture))).texture = BackgroundGreen;
            if (p == "red") ((UnityEngine.GUITexture)AlertBackground.GetComponent(typeof(UnityEngine.GUITexture))).texture = BackgroundRed;
            if (p == "blue") ((UnityEngine.GUITexture)AlertBackground.GetComponent(typeof(UnityEngine.GUITexture))).texture = BackgroundBlue;
        }
        else
        {
            ((UnityEngine.GUITexture)AlertBackground.GetComponent(typeof(UnityEngine.GUITexture))).texture = BackgroundSetting;
        }
    }

    public virtual void Main()
    {
    }
}
