/*
 * On a full press and release, this button nudges itself 0.01 left and back with an elastic tween,
 * then starts PointerScript.CreatePointerPath from the Scripts object as a coroutine.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class GUIBtnPathGuide : MonoBehaviour
{
	public PointerScript _PointerScript;
	
	private float _ox, _nx;
	private bool _mouseOnThis;

	public virtual void Start ()
	{
		_ox = transform.position.x;
		_nx = _ox - 0.01f;
		
		_PointerScript = GameObject.Find("Scripts").GetComponent(typeof(PointerScript)) as PointerScript;
	}
	
	public virtual void OnMouseDown ()
	{
		// Because the press is ignored here, _mouseOnThis stays false, so the following release
		// also does nothing while a menu or popup is open.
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
		if ( !_mouseOnThis ) { return; }
		_mouseOnThis = false;
		iTween.MoveTo(gameObject,
					new Hashtable {
						{ "x", _ox },
						{ "easetype", "easeOutElastic" },
						{ "time", 0.5f }
					});
		DisplayPathGuide();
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
	
	public virtual void DisplayPathGuide ()
	{
		// The coroutine runs on this component, so Unity stops it if this object is disabled or
		// destroyed.
		StartCoroutine(_PointerScript.CreatePointerPath());
	} // **************************************** DisplayPathGuide <

} // ------------------------------------------------------------- GUIBtnPathGuide >
