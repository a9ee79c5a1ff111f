using System;
using UnityEngine;

/// <summary>
/// Home-screen menu toggle; its tint shows whether it has opened the menu.
/// </summary>
[Serializable]
public class HomeGUIBtnOpenMenu : MonoBehaviour
{
	public GUIScript _GUIScript;
	
	Color colorDown;
	Color colorUp;
	Color colorActive;
	
	/// <summary>
	/// Starts false, matching the colorUp tint set in Start.
	/// </summary>
	bool myActive;

	public void Start ()
	{
		colorDown = GlobalData.colorMenuActive;
		colorUp = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		colorActive = GlobalData.colorMenuActive;
		
		_GUIScript = (GUIScript)GameObject.Find("GUI").GetComponent(typeof(GUIScript));
		
		GetComponent<GUITexture>().color = colorUp;
	}

	public void OnMouseDown ()
	{
		GetComponent<GUITexture>().color = colorDown;
		print("MenuOpenBtn clicked");
	}
	
	public void OnMouseUp ()
	{
		if (GameData.popupIsOpen) {
			GetComponent<GUITexture>().color = myActive ? colorActive : colorUp;
			return;
		}
		
		// With the menu open, a release here only acts while the Menu window is active; other
		// windows make it do nothing, and a popup only puts back the tint the press changed.
		if ( !GameData.menuIsOpen ) {
			_GUIScript.BtnClicked(name);
			ChangeActive();
		}else if ( _GUIScript.activeWindow.name == "Menu" ) {
			_GUIScript.BtnClicked(name);
			ChangeActive();
		}
	}
	
	public void ChangeActive () {
		if ( myActive ) {
			myActive = false;
			GetComponent<GUITexture>().color = colorUp;
		}else {
			myActive = true;
			GetComponent<GUITexture>().color = colorActive;
		}
	}
	
	public void Main ()
	{
		
	}
}
