/*
 * View lock toggle button whose texture mirrors GameData.viewLock and which nudges 0.01 left while
 * pressed. A release after a press on it flips the setting between yes and no and saves it in
 * PlayerPrefs under viewlock. Presses and releases are ignored while a menu or popup is open.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GUIBtnViewLock : MonoBehaviour
{
	public Texture2D texUnlock;
	public Texture2D texLocked;
	
	private float _ox, _nx;
	private bool _mouseOnThis;

	/// <summary>
	/// This must be called from outside before use, because it also records the resting x that
	/// every tween returns to.
	/// </summary>
	public virtual void Initial ()
	{
		// Only the exact string no shows as unlocked; any other value, null included, shows as
		// locked and toggles to no.
		if ( GameData.viewLock == "no" ) { (GetComponent(typeof(GUITexture)) as GUITexture).texture = texUnlock; }
		else { (GetComponent(typeof(GUITexture)) as GUITexture).texture = texLocked; }
		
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
		if ( GameData.viewLock == "no" )
		{
			GameData.viewLock = "yes";
			(GetComponent(typeof(GUITexture)) as GUITexture).texture = texLocked;
		}
		else
		{
			GameData.viewLock = "no";
			(GetComponent(typeof(GUITexture)) as GUITexture).texture = texUnlock;
		}
		PlayerPrefs.SetString( "viewlock", GameData.viewLock );
		PlayerPrefs.Save();
	} // ************************************** ChangeActive <

} // ------------------------------------------------------------- GUIBtnViewLock >
