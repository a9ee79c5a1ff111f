/*
 * Tints the object's material GlobalData.colorGreen while pressed and colorLightGreen otherwise.
 * Each release passes the object's name to the HomeScript found on the "Scripts" object.
 */
using UnityEngine;

[System.Serializable]
public class GUIHomeBtnGreen : MonoBehaviour {

    public HomeScript _HomeScript;

    private Color colorDown;
    private Color colorUp;

    public virtual void Start () {
        colorDown = GlobalData.colorGreen;
        colorUp = GlobalData.colorLightGreen;

        _HomeScript = (HomeScript) GameObject.Find("Scripts").GetComponent(typeof(HomeScript));
        ((Renderer) GetComponent(typeof(Renderer))).material.color = colorUp;
    }

    public virtual void OnMouseDown (){
        ((Renderer) GetComponent(typeof(Renderer))).material.color = colorDown;
    }

    /// <summary>
    /// Unlike GUIHomeBtn, release reports the click without checking HomeScript.popupIsOpen.
    /// </summary>
    public virtual void OnMouseUp (){
        ((Renderer) GetComponent(typeof(Renderer))).material.color = colorUp;
        _HomeScript.Clicked(this.name);
    }
}
