/*
 * Makes a GUITexture act as a push button: a press tints it dark, and a release after a press
 * restores the colour and reports the object's name to the GUI object's GUIScript.
 */
using UnityEngine;

public class GUIBtn : MonoBehaviour{
	public GUIScript _GUIScript;
	private Color colorDown;
	private Color colorUp;
	private bool _mouseOnThis;
	
	
	public void  Start (){
		colorDown=GlobalData.color50Black;
		colorUp=GlobalData.colorDefault;
		((GUITexture)GetComponent(typeof(GUITexture))).color=colorUp;
		_GUIScript=(GUIScript)GameObject.Find("GUI").GetComponent(typeof(GUIScript));        
		
		}
		
	public void OnMouseDown (){
		_mouseOnThis=true;
		((GUITexture)GetComponent(typeof(GUITexture))).color=colorDown;
		}
		
	public void OnMouseUp (){
		// Leaving the button clears the flag, so releasing off it reports no click.
		if(_mouseOnThis==false)return;
		_GUIScript.BtnClicked(name);
		((GUITexture)GetComponent(typeof(GUITexture))).color=colorUp;
	}
	
	public void OnMouseExit () {
		_mouseOnThis=false;
		((GUITexture)GetComponent(typeof(GUITexture))).color=colorUp;
	}
	
	public void Main() {}
}
