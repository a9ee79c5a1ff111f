/*
 * Speed toggle button whose texture shows texFast or texNormal to match GameData.speed and which
 * nudges 0.01 left while pressed. On release it flips the setting between fast and normal and
 * writes it to PlayerPrefs under speed. Presses and releases are ignored while a menu or popup is
 * open.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GUIBtnSpeed : MonoBehaviour
{
	public Texture2D texNormal;
	public Texture2D texFast;
	
	private float _ox, _nx;
	private bool _mouseOnThis;

	/// <summary>
	/// Unity does not call Initial itself; until something does, _ox and _nx stay 0 and the tweens
	/// move the button to x 0 or -0.01.
	/// </summary>
	public virtual void Initial ()
	{
		if ( GameData.speed == "fast" ) { (GetComponent(typeof(GUITexture)) as GUITexture).texture = texFast; }
		else { (GetComponent(typeof(GUITexture)) as GUITexture).texture = texNormal; }
		
		_ox = transform.position.x;
		_nx = _ox - 0.01f;
	}
	
	public virtual void OnMouseDown ()
	{
		if ( GameData.menuIsOpen || GameData.popupIsOpen ) { return; }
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
		if ( GameData.menuIsOpen || GameData.popupIsOpen ) { return; }
		if ( !_mouseOnThis ) { return; }
		iTween.MoveTo(gameObject,
					new Hashtable {
						{ "x", _ox },
						{ "easetype", "easeOutElastic" },
						{ "time", 0.5f }
					});
		ChangeActive();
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
		// Any value but fast, including an unset one, counts as normal, so the first toggle from
		// there sets fast.
		if ( GameData.speed == "fast" )
		{
			GameData.speed = "normal";
			(GetComponent(typeof(GUITexture)) as GUITexture).texture = texNormal;
		}
		else
		{
			GameData.speed = "fast";
			(GetComponent(typeof(GUITexture)) as GUITexture).texture = texFast;
		}
		PlayerPrefs.SetString( "speed", GameData.speed );
		PlayerPrefs.Save();
	} // ************************************** ChangeActive <

} // ------------------------------------------------------------- GUIBtnSpeed >
