/*
 * Runs an on/off button with an elastic press effect: it grows by a tenth on press and returns to
 * its starting scale on release or when the pointer leaves. A completed click plays a sound and
 * flips thisActive. A completed click is a press on this object with no exit before the release.
 * Each flip also swaps the renderer's material between matActive and matNormal, so the look always
 * follows the flag. Start sets that flag from the object's name.
 */
using System;

[System.SerializableAttribute()]
public class GUIDiceActiveBtn : UnityEngine.MonoBehaviour
{

    #region _HomeScript : HomeScript

    public HomeScript _HomeScript;

    #endregion
    #region matNormal : UnityEngine.Material

    public UnityEngine.Material matNormal;

    #endregion
    #region matActive : UnityEngine.Material

    public UnityEngine.Material matActive;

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
	// Only the object named BtnDiceToLaunch6 begins switched on, so a fresh screen opens with
	// exactly one of these buttons active.
	if ("BtnDiceToLaunch6"==this.name)
	{
	    thisActive = true;
	    this.GetComponent<UnityEngine.Renderer>().material = matActive;
	}
	else
	{
	    thisActive = false;
	    this.GetComponent<UnityEngine.Renderer>().material = matNormal;
	}
    }

    public virtual void OnMouseDown()
    {
	focusThis = true;
	iTween.ScaleTo(gameObject, new Boo.Lang.Hash{{"scale", newScale}, {"time", 0.5f}, {"easetype", "easeOutElastic"}});
    }

    public virtual void OnMouseUp()
    {
	if (!focusThis)
	{
	    return ;
	}
	_HomeScript.SoundPlay("homeoption");
	iTween.ScaleTo(gameObject, new Boo.Lang.Hash{{"scale", orgScale}, {"time", 0.5f}, {"easetype", "easeOutElastic"}});
	// The toggle makes no HomeScript.Clicked call; the state lives only in thisActive and the
	// material chosen here.
	if (!thisActive)
	{
	    thisActive = true;
	    this.GetComponent<UnityEngine.Renderer>().material = matActive;
	}
	else
	{
	    thisActive = false;
	    this.GetComponent<UnityEngine.Renderer>().material = matNormal;
	}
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
