/*
 * Darkens this GUITexture to GlobalData.color50Black while pressed. On release it passes the
 * object's name to the HomePopup on the "Popup" object, then restores colorDefault.
 */
using UnityEngine;

[System.Serializable]
public class HomePopUpBtn : MonoBehaviour {

    public HomePopup _HomePopup;

    private Color colorDown;
    private Color colorUp;

    public virtual void Start () {
        colorDown = GlobalData.color50Black;
        colorUp = GlobalData.colorDefault;

        ((GUITexture) GetComponent(typeof(GUITexture))).color = colorUp;
        _HomePopup = (HomePopup) GameObject.Find("Popup").GetComponent(typeof(HomePopup));
    }

    public virtual void OnMouseDown (){
        print("mousedown");
        ((GUITexture) GetComponent(typeof(GUITexture))).color = colorDown;
    }

    public virtual void OnMouseUp (){
        _HomePopup.BtnClicked(this.name);
        ((GUITexture) GetComponent(typeof(GUITexture))).color = colorUp;
    }
}
