/*
 * Menu button that nudges itself 0.01 left with an elastic tween while pressed and springs back on
 * release or exit. A release after a press on it passes the object's name to GUIScript.BtnClicked
 * on the GUI object and swaps its texture. This is skipped while GameData.popupIsOpen is set, and
 * while GameData.menuIsOpen is set it only happens if GUIScript's activeWindow is named Menu.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GUIBtnOpenMenu : MonoBehaviour
{
	public GUIScript _GUIScript;
	
	public Texture2D texNormal;
	public Texture2D texActive;
	
	/// <summary>
	/// Flipped only by ChangeActive, right after each BtnClicked call, so it follows clicks rather
	/// than reading GameData.menuIsOpen.
	/// </summary>
	private bool myActive = false;
	
	private float _ox, _nx;
	private bool _mouseOnThis;

	public virtual void Start ()
	{
		_GUIScript = GameObject.Find("GUI").GetComponent(typeof(GUIScript)) as GUIScript;
		(GetComponent(typeof(GUITexture)) as GUITexture).texture = texNormal;
		_ox = transform.position.x;
		_nx = _ox - 0.01f;
	}
	
	public virtual void OnMouseDown ()
	{
		_mouseOnThis = true;
		iTween.MoveTo(gameObject,
					new Hashtable {
						{ "x", _nx },
						{ "easetype", "easeOutElastic" },
						{ "time", 0.5f }
					});
	}
	
	public virtual void OnMouseUp ()
	{
		if ( !_mouseOnThis ) { return; }
		iTween.MoveTo(gameObject,
					new Hashtable {
						{ "x", _ox },
						{ "easetype", "easeOutElastic" },
						{ "time", 0.5f }
					});
		// The spring-back tween runs before this check, so a click blocked by a popup still
		// restores the button's position.
		if ( GameData.popupIsOpen ) { return; }
		if ( !GameData.menuIsOpen )
		{
			_GUIScript.BtnClicked(name);
			ChangeActive();
		}
		else
		{
			if ( _GUIScript.activeWindow.name == "Menu" )
			{
				_GUIScript.BtnClicked(name);
				ChangeActive();
			}
		}
	}
	
	public virtual void OnMouseExit ()
	{
		_mouseOnThis = false;
		iTween.MoveTo(gameObject,
					new Hashtable {
						{ "x", _ox },
						{ "easetype", "easeOutElastic" },
						{ "time", 0.5f }
					});
	}
	
	public virtual void ChangeActive ()
	{
		if ( myActive )
		{
			myActive = false;
			(GetComponent(typeof(GUITexture)) as GUITexture).texture = texNormal;
		}
		else
		{
			myActive = true;
			(GetComponent(typeof(GUITexture)) as GUITexture).texture = texActive;
		}
	} // ***************************************** ChangeActive <

} // ------------------------------------------------------------- GUIBtnOpenMenu >
