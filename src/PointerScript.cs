/*
 * Drives the board markers for a turn: pointers floating over a set of players, a spark box and
 * dice base that take the active player's material while a light moves to that player's start
 * step, and a guide object that hops along that player's step path. Scene lookups happen in
 * Initial, which ShowDicePointer calls lazily; ShowPointOnPlayer and the path methods rely on it
 * having run first. Timed steps chain through iTween oncomplete callbacks that call methods on
 * this object by name, so ChangeDiceBaseColor, DiceSparkBoxDisable and MovePointerPath must keep
 * those names and stay public. The effect methods instantiate prefabs at a given object's
 * position.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class PointerScript : MonoBehaviour {

	public GameObject _PlayerPointer;
	public GameObject _WinPlayerPointer;
	[System.NonSerializedAttribute]
	public UnityScript.Lang.Array _activePointerObjArray;
	[System.NonSerializedAttribute]
	public GameObject _activeSinglePointer;
	private int _pointerY;

	public GameObject SparkBox;
	public GameObject diceBase;
	public Material MatYellow;
	public Material MatGreen;
	public Material MatRed;
	public Material MatBlue;
	public GameObject playerBaseLight;
	private Vector3 _targetBase;
	private Vector3 _baseYPos;
	private Vector3 _baseGPos;
	private Vector3 _baseRPos;
	private Vector3 _baseBPos;
	private Texture2D _activeBaseTex;

	private float basePos = 6;



	private GameObject _pointerPath;
	private int _pointerPathIndex;
	private UnityScript.Lang.Array _pointerPathArray;

	private Color _lightColorY = new Color (1, 0.9f, 0.4f, 1);
	private Color _lightColorG = new Color (0.2f, 1, 0.16f, 1);
	private Color _lightColorR = new Color (1, 0.24f, 0.24f, 1);
	private Color _lightColorB = new Color (0.46f, 1, 1);


	public GameObject crashFX;
	public GameObject jumpFX;
	public GameObject winToHomeFX;

	private bool _initial;

	public virtual void Initial () {

		float PointerY = 1.5f;
			
		_pointerPath = GameObject.Find ("PointerPathGuide");
		_pointerPath.SetActive (false);
		SparkBox = GameObject.Find ("DiceSurroundingPointer");
		diceBase = GameObject.Find ("DiceBase");


		// The cast truncates 1.5 to 1, so pointers float one unit above each player.
		_pointerY = (int)PointerY;
		_activePointerObjArray = new UnityScript.Lang.Array ();
		
		_baseYPos = GameObject.Find ("StepYStart").transform.position;
		_baseGPos = GameObject.Find ("StepGStart").transform.position;
		_baseRPos = GameObject.Find ("StepRStart").transform.position;
		_baseBPos = GameObject.Find ("StepBStart").transform.position;


		playerBaseLight = GameObject.Find ("PlayerBaseLight");



	
	
		_initial = true;
	}

	/// <summary>
	/// Spawns one pointer per player, each following its player through a PlayerPointerScript, and
	/// records it so ClearPlayerPointer can destroy it; the list exists only after Initial has run.
	/// </summary>
	public virtual void ShowPointOnPlayer (UnityScript.Lang.Array playerArray) {
		int index = 0;
		while (index < playerArray.length) {
			GameObject player = (GameObject)playerArray[index];
			GameObject obj = (GameObject)UnityEngine.Object.Instantiate(_PlayerPointer, player.transform.position + new Vector3(0, _pointerY, 0), Quaternion.identity);
			obj.AddComponent(typeof(PlayerPointerScript));
			PlayerPointerScript _pointerScript = (PlayerPointerScript)obj.GetComponent(typeof(PlayerPointerScript));
			_pointerScript.target = player;
			_activePointerObjArray.Add(obj);
			index++;
		}
	}

	public virtual void ClearPlayerPointer () {
		int c = 0;
		while (c < _activePointerObjArray.length) {
			UnityEngine.Object.Destroy((UnityEngine.Object)_activePointerObjArray[c]);
			c++;
		}
		// Emptying the list after destroying the pointers lets the next ShowPointOnPlayer start
		// fresh.
		_activePointerObjArray.Clear ();
	}

	public virtual void ShowDicePointer (string _player) {
		// Runs the one-time scene lookups on first use.
		if (!_initial) {
			Initial ();
		}
		
		SparkBox.SetActive (true);
		iTween.ScaleTo (SparkBox, new Hashtable() {
				{"scale", new Vector3 (4.0f, 2.0f, 4.0f)}
		});
		// Squashes the dice base over 0.1 seconds, then ChangeDiceBaseColor recolors it and
		// springs it back out.
		iTween.ScaleTo (diceBase, new Hashtable() {
				{"scale", new Vector3 (1.0f, 0.806f, 1.0f)},
				{"time", 0.1f},
				{"oncomplete", "ChangeDiceBaseColor"},
				{"oncompletetarget", gameObject}
		});
	}

	public virtual void ChangeDiceBaseColor () {
		
		// A player name that matches none of the four keeps the previous material and light
		// target.
		if (GameData.activePlayer == "yellow") {
			diceBase.GetComponent<Renderer>().material = MatYellow;
			_targetBase = _baseYPos;
		}
		if (GameData.activePlayer == "green") {
			diceBase.GetComponent<Renderer>().material = MatGreen;
			_targetBase = _baseGPos;
		}
		if (GameData.activePlayer == "red") {
			diceBase.GetComponent<Renderer>().material = MatRed;
			_targetBase = _baseRPos;
		}
		if (GameData.activePlayer == "blue") {
			diceBase.GetComponent<Renderer>().material = MatBlue;
			_targetBase = _baseBPos;
		}
		
		iTween.MoveTo (playerBaseLight, new Hashtable() {
				{"position", _targetBase},
				{"time", 0.5f},
				{"easetype", "linear"}
		});
		iTween.ScaleTo (diceBase, new Hashtable() {
				{"scale", new Vector3 (1.344f, 0.806f, 1.344f)},
				{"easetype", "easeOutElastic"}
		});
	}

	public virtual void HideDicePointer () {
		// Shrinks the spark box, then deactivates it through DiceSparkBoxDisable once the tween
		// ends.
		iTween.ScaleTo (SparkBox, new Hashtable() {
				{"scale", new Vector3 (2, 1, 2)},
				{"oncomplete", "DiceSparkBoxDisable"},
				{"oncompletetarget", gameObject}
		});
	}

	public virtual void DiceSparkBoxDisable () {
		SparkBox.SetActive (false);
	}



	
	public virtual IEnumerator CreatePointerPath () {
		// Stops a guide run still in progress, and its pending close, before restarting it.
		iTween.Stop (_pointerPath);
		StopAllCoroutines ();
		yield return new WaitForSeconds (0.01f);
		// The guide starts at entry 1 and MovePointerPath increments before moving, so the first
		// hop goes to entry 2; with five entries it hops to 2, 3 and 4, at 0.2 seconds each, then
		// closes.
		_pointerPathIndex = 1;
		if (GameData.activePlayer == "yellow") {
			_pointerPathArray = GameData.stepYellowArray;
		}
		if (GameData.activePlayer == "blue") {
			_pointerPathArray = GameData.stepBlueArray;
		}
		if (GameData.activePlayer == "green") {
			_pointerPathArray = GameData.stepGreenArray;
		}
		if (GameData.activePlayer == "red") {
			_pointerPathArray = GameData.stepRedArray;
		}
		
		Vector3 _startLoc = GameObject.Find ("Step" + _pointerPathArray [_pointerPathIndex]).transform.position;
		_pointerPath.SetActive (true);
		_pointerPath.transform.position = _startLoc;
		MovePointerPath ();
	}
	
	public virtual void MovePointerPath () {
		
		_pointerPathIndex++;
		
			
		// Past the last entry the guide stays visible for two more seconds before ClosePointerPath
		// hides it.
		if (_pointerPathIndex > _pointerPathArray.length - 1) {
			StartCoroutine (ClosePointerPath());
		} else {
				
			Vector3 _pointerStep = GameObject.Find ("Step" + _pointerPathArray [_pointerPathIndex]).transform.position;
						
			// Each finished hop calls this method again, walking the path one step at a time.
			iTween.MoveTo (_pointerPath, new Hashtable() {
					{"position", _pointerStep},
					{"time", 0.2f},
					{"easetype", "linear"},
					{"oncomplete", "MovePointerPath"},
					{"oncompletetarget", gameObject}
			});
		}	
	}
	
	public virtual IEnumerator ClosePointerPath () {
		yield return new WaitForSeconds (2);
		_pointerPath.SetActive (false);
	}



	public virtual void ShowWinPlayerPointer (GameObject obj) {


		UnityEngine.Object.Instantiate (_WinPlayerPointer, obj.transform.position, Quaternion.identity);

	}

	public virtual void DisplayCrashFX (GameObject obj) {
		UnityEngine.Object.Instantiate (crashFX, obj.transform.position, Quaternion.Euler (90, 0, 0));
	}

	public virtual void DisplayJumpFX (GameObject obj) {
		UnityEngine.Object.Instantiate (jumpFX, obj.transform.position, Quaternion.identity);
	}

	public virtual void DisplayWinToHomeFX (GameObject obj) {
		
		GameObject _winHomeParticle = (GameObject)UnityEngine.Object.Instantiate (winToHomeFX, obj.transform.position, Quaternion.identity);
		// Unlike ShowPointOnPlayer, this expects the winToHomeFX prefab to already carry a
		// PlayerPointerScript, so the particle follows obj.
		PlayerPointerScript _pointerScript = (PlayerPointerScript)_winHomeParticle.GetComponent (typeof(PlayerPointerScript));
		_pointerScript.target = obj;
	}



	public virtual void Main () {
	}
}
