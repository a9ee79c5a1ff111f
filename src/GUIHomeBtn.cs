/*
 * Gives a clickable object a press effect and sends its name to the HomeScript on the "Scripts"
 * object. The object grows 10% with an elastic tween on press and shrinks back on release or when
 * the pointer leaves. Nothing happens while HomeScript.popupIsOpen is set.
 */
using UnityEngine;

[System.Serializable]
public class GUIHomeBtn : MonoBehaviour{

    public HomeScript _HomeScript;

    private Vector3 orgScale;
    private Vector3 newScale;
    private bool focusThis;

    public virtual void Start(){
        orgScale = transform.localScale;
        newScale = orgScale * 1.1f;

        _HomeScript = (HomeScript) GameObject.Find("Scripts").GetComponent(typeof(HomeScript));
    }

    public virtual void OnMouseDown (){

        if(HomeScript.popupIsOpen) return;

        focusThis = true;

        iTween.ScaleTo(gameObject, iTween.Hash("scale", newScale, "time", .5f, "easetype", "easeOutElastic"));
    }

    public virtual void OnMouseUp (){

        if(HomeScript.popupIsOpen) return;

        // focusThis is cleared on exit, so moving off the object before release skips the Clicked
        // call.
        if(focusThis) {
            iTween.ScaleTo(gameObject, iTween.Hash("scale", orgScale, "time", .5f, "easetype", "easeOutElastic"));
           _HomeScript.Clicked(this.name);
           focusThis = false;
        }

    }

    public virtual void OnMouseExit(){
        if(HomeScript.popupIsOpen) return;

        focusThis = false;
        iTween.ScaleTo(gameObject, iTween.Hash("scale", orgScale, "time", .5f, "easetype", "easeOutElastic"));
    }
}
