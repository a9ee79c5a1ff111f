/*
 * Tints the object's material GlobalData.colorDefault50 while pressed and colorDefaultGUI
 * otherwise. Each release passes the object's name to the HomeScript found on the "Scripts"
 * object.
 */
using UnityEngine;

[System.Serializable]
public class GUIHomeBtn_old : MonoBehaviour {

    public HomeScript _HomeScript;

    private Color colorDown;
    private Color colorUp;

    public virtual void Start () {
        colorDown = GlobalData.colorDefault50;
        colorUp = GlobalData.colorDefaultGUI;

        _HomeScript = (HomeScript) GameObject.Find("Scripts").GetComponent(typeof(HomeScript));
        ((Renderer) GetComponent(typeof(Renderer))).material.color = colorUp;
    }

    public virtual void OnMouseDown (){
        ((Renderer) GetComponent(typeof(Renderer))).material.color = colorDown;
    }

    /// <summary>
    /// No popupIsOpen check here, so clicks still go through while a popup is open.
    /// </summary>
    public virtual void OnMouseUp (){
        ((Renderer) GetComponent(typeof(Renderer))).material.color = colorUp;
        _HomeScript.Clicked(this.name);
    }
}
