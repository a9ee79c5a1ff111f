/*
 * Makes a GUITexture act as a guide button: pressing tints it darker, and releasing while still
 * over it sends its GameObject name to the GuideScript on the object named GuideGroup, which picks
 * the action by that name.
 */
using System;
using UnityEngine;
[Serializable]
public class GuideBtnScript : MonoBehaviour
{
    public GuideScript _GuideScript;
    private Color colorDown;
    private Color colorUp;
    /// <summary>
    /// Set on press and cleared when the pointer leaves, so dragging off before release cancels the
    /// click.
    /// </summary>
    private bool _mouseOnThis;
    public virtual void Start()
    {
        this.colorDown = GlobalData.color50Black;
        this.colorUp = GlobalData.colorDefault;
        this.GetComponent<GUITexture>().color = this.colorUp;
        _GuideScript = (GuideScript)GameObject.Find("GuideGroup").GetComponent(typeof(GuideScript));
    }
    public virtual void OnMouseDown()
    {
        _mouseOnThis = true;
        this.GetComponent<GUITexture>().color = this.colorDown;
    }
    public virtual void OnMouseUp()
    {
        if (!_mouseOnThis)
        {
            return;
        }
        _GuideScript.BtnClicked(this.name);
        this.GetComponent<GUITexture>().color = this.colorUp;
    }
    public virtual void OnMouseExit()
    {
        _mouseOnThis = false;
        this.GetComponent<GUITexture>().color = this.colorUp;
    }
    public virtual void Main() {}
}
