/*
 * Sets the mode of one player seat button, chosen by its object name. The button finds its label
 * object and starts as "player" for Y or "computer" for G, R and B. A completed click plays the
 * "homeoption" sound and moves the mode one step round a cycle, swapping the label's material to
 * match. Press grows the button 10% and release or exit shrinks it back, and leaving before
 * release cancels the step.
 */
using UnityEngine;

[System.Serializable]
public class GUIPlayerActiveBtn : MonoBehaviour {
    
    public HomeScript _HomeScript;
    /// <summary>
    /// Holds "player", "computer" or "none", and is set only through ChangePlayer.
    /// </summary>
    public string thisPlayer;
    private GameObject thisLabel;

    public Material matPlayer;
    public Material matComputer;
    public Material matNone;
    
    private Vector3 orgScale;
    private Vector3 newScale;
    private bool focusThis;
    
    public virtual void Start (){

        _HomeScript = (HomeScript) GameObject.Find("Scripts").GetComponent(typeof(HomeScript));

        orgScale = transform.localScale;
        newScale = orgScale * 1.1f;

        // ChangePlayer writes to thisLabel's renderer, so a starting mode is set only after the
        // matching label has been found.
        if(this.name == "BtnNumPlayerY") {
            thisLabel = GameObject.Find("BtnNumPlayerYLabel");
            ChangePlayer("player");
        }

        if(this.name == "BtnNumPlayerG") {
            thisLabel = GameObject.Find("BtnNumPlayerGLabel");
            ChangePlayer("computer");
        }

        if(this.name == "BtnNumPlayerR") {
            thisLabel = GameObject.Find("BtnNumPlayerRLabel");
            ChangePlayer("computer");
        }

        if(this.name == "BtnNumPlayerB") {
            thisLabel = GameObject.Find("BtnNumPlayerBLabel");
            ChangePlayer("computer");
        }
    }
    
    /// <summary>
    /// Any string other than the three modes changes neither thisPlayer nor the material.
    /// </summary>
    public virtual void ChangePlayer (string p){
        if(p == "player"){
            thisPlayer = "player";
            ((Renderer) thisLabel.GetComponent(typeof(Renderer))).material = matPlayer;
        }

        if(p== "computer"){
            thisPlayer = "computer";
            ((Renderer) thisLabel.GetComponent(typeof(Renderer))).material = matComputer;
        }

        if(p== "none"){
            thisPlayer = "none";
            ((Renderer) thisLabel.GetComponent(typeof(Renderer))).material = matNone;
        }
    }
    
    public virtual void OnMouseDown (){
        focusThis = true;
        iTween.ScaleTo(gameObject, iTween.Hash("scale", newScale, "time", .5f, "easetype", "easeOutElastic"));
    }
    
    public virtual void OnMouseUp (){
        if(focusThis) {

            // Make Sound
            _HomeScript.SoundPlay("homeoption");
        
            iTween.ScaleTo(gameObject, iTween.Hash("scale", orgScale, "time", .5f, "easetype", "easeOutElastic"));
            // The cycle is player → computer → none → player, so a G button clicked twice goes
            // computer → none → player.
            if(thisPlayer == "player") ChangePlayer("computer");
            else if(thisPlayer == "computer") ChangePlayer("none");
            else if(thisPlayer == "none") ChangePlayer("player");
        }
    }
    
    public virtual void OnMouseExit(){
        focusThis = false;
        iTween.ScaleTo(gameObject, iTween.Hash("scale", orgScale, "time", .5f, "easetype", "easeOutElastic"));
    }
}
