/*
 * Colours the board's step tiles and the sixteen player pieces during set-up. IniStepColor gives
 * each step tile the blue, yellow, green or red material named for it in GameData.stepColorArray.
 * The Y, G, R and B pieces, four of each, get the matching D materials. Those piece assignments
 * sit inside the step loop, so they repeat on every pass and never run when totalStep is 1 or
 * less.
 */
using UnityEngine;

[System.Serializable]
public class StepScript : MonoBehaviour {
	public  Material matYellow;
	public  Material matGreen;
	public  Material matRed;
	public  Material matBlue;

	public  Material matYellowD;
	public  Material matGreenD;
	public  Material matRedD;
	public  Material matBlueD;

	
	UnityScript.Lang.Array colorArray;
    int colorIndex;

	public virtual void IniStepColor(){
		colorArray = new UnityScript.Lang.Array(matBlue,matYellow,matGreen,matRed);
		colorIndex = 0;
	     // Index 0 is never read, and stepColorArray needs an entry for each index up to totalStep
	     // - 1; for example, totalStep 5 colours Step1 to Step4.
	     for(int i = 1; i < GameData.totalStep; i++){
	       // Find takes a hierarchy path, so each tile must be a child named Box under an object
	       // named Step plus its index; if it is missing, Find returns null and the next line
	       // throws.
	       GameObject plane = GameObject.Find("Step"+i+"/Box");
	       Renderer boxRenderer =(Renderer) plane.GetComponent(typeof(Renderer));
	       // A colour string matching none of the four names leaves the tile's material unchanged.
	       if(GameData.stepColorArray[i] == "blue")
            boxRenderer.material = matBlue;
	       if(GameData.stepColorArray[i] == "yellow")
            boxRenderer.material = matYellow;
	       if(GameData.stepColorArray[i] == "green")
            boxRenderer.material = matGreen;
	       if(GameData.stepColorArray[i] == "red")
            boxRenderer.material = matRed;
           	
	     ((Renderer) GameObject.Find("PlayerY1/Box").GetComponent(typeof(Renderer))).material = matYellowD;
	     ((Renderer) GameObject.Find("PlayerY2/Box").GetComponent(typeof(Renderer))).material = matYellowD;
	     ((Renderer) GameObject.Find("PlayerY3/Box").GetComponent(typeof(Renderer))).material = matYellowD;
	     ((Renderer) GameObject.Find("PlayerY4/Box").GetComponent(typeof(Renderer))).material = matYellowD;
	     ((Renderer) GameObject.Find("PlayerG1/Box").GetComponent(typeof(Renderer))).material = matGreenD;
	     ((Renderer) GameObject.Find("PlayerG2/Box").GetComponent(typeof(Renderer))).material = matGreenD;
	     ((Renderer) GameObject.Find("PlayerG3/Box").GetComponent(typeof(Renderer))).material = matGreenD;
	     ((Renderer) GameObject.Find("PlayerG4/Box").GetComponent(typeof(Renderer))).material = matGreenD;
	     ((Renderer) GameObject.Find("PlayerR1/Box").GetComponent(typeof(Renderer))).material = matRedD;
	     ((Renderer) GameObject.Find("PlayerR2/Box").GetComponent(typeof(Renderer))).material = matRedD;
	     ((Renderer) GameObject.Find("PlayerR3/Box").GetComponent(typeof(Renderer))).material = matRedD;
	     ((Renderer) GameObject.Find("PlayerR4/Box").GetComponent(typeof(Renderer))).material = matRedD;
	     ((Renderer) GameObject.Find("PlayerB1/Box").GetComponent(typeof(Renderer))).material = matBlueD;
	     ((Renderer) GameObject.Find("PlayerB2/Box").GetComponent(typeof(Renderer))).material = matBlueD;
	     ((Renderer) GameObject.Find("PlayerB3/Box").GetComponent(typeof(Renderer))).material = matBlueD;
	     ((Renderer) GameObject.Find("PlayerB4/Box").GetComponent(typeof(Renderer))).material = matBlueD;         
	     }
	}
}
