/*
 * Gives a clickable object a press effect. On press it grows by a tenth with an elastic tween, and
 * on release or pointer exit it returns to its starting scale. A release counts as a click only if
 * no exit came between press and release; it then plays a sound and passes the object's name to
 * HomeScript.Clicked.
 */
using System;

[System.SerializableAttribute()]
public class GUIAIBtn : UnityEngine.MonoBehaviour
{

    #region _HomeScript : HomeScript

    public HomeScript _HomeScript;

    #endregion
    #region thisActive : bool

    public bool thisActive;

    #endregion
    #region orgScale : UnityEngine.Vector3

    private UnityEngine.Vector3 orgScale;

    #endregion
    #region newScale : UnityEngine.Vector3

    private UnityEngine.Vector3 newScale;

    #endregion
    #region focusThis : bool

    private bool focusThis;

    #endregion
    public virtual void Start()
    {
	_HomeScript = UnityEngine.GameObject.Find("Scripts").GetComponent<HomeScript>();
	orgScale = this.transform.localScale;
	newScale = orgScale * 1.1f;
    }

    public virtual void OnMouseDown()
    {
	focusThis = true;
	iTween.ScaleTo(gameObject, new Boo.Lang.Hash{{"scale", newScale}, {"time", 0.5f}, {"easetype", "easeOutElastic"}});
    }

    public virtual void OnMouseUp()
    {
	// OnMouseExit clears this flag, so dragging off the object and releasing elsewhere cancels the
	// click.
	if (!focusThis)
	{
	    return ;
	}
	_HomeScript.SoundPlay("homeoption");
	_HomeScript.Clicked(this.name);
	iTween.ScaleTo(gameObject, new Boo.Lang.Hash{{"scale", orgScale}, {"time", 0.5f}, {"easetype", "easeOutElastic"}});
    }

    public virtual void OnMouseExit()
    {
	focusThis = false;
	iTween.ScaleTo(gameObject, new Boo.Lang.Hash{{"scale", orgScale}, {"time", 0.5f}, {"easetype", "easeOutElastic"}});
    }

    public virtual void Main()
    {
    }
}
