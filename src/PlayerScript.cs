using UnityEngine;
using System.Collections;

/// <summary>
/// One token. It walks its colour's route (myStepArray: "Home", the start tag, board cell numbers,
/// the end tag) by the die's count, captures, jumps, and reports each move to FlowControl.
/// </summary>
[System.Serializable]
public class PlayerScript : MonoBehaviour {

	public string myColor;
	public int myStepIndex;
	public UnityScript.Lang.Array myStepArray;
	public int jumpIndex;
	public int jumpEndIndex;
	public int jumpPassIndex;
	public string status;
	public int myBoardIndex;

	private FlowControl _FlowControl;
	private Vector3 _homePos;

	/// <summary>
	/// Keeps the anchor it was made on as its home spot and stands where myStepIndex says, as a
	/// saved game left it.
	/// </summary>
	public virtual void Initial () {
		_FlowControl = (FlowControl)GameObject.Find("Scripts").GetComponent(typeof(FlowControl));
		_homePos = transform.position;
		status = "home";
		myBoardIndex = 0;
		if (myStepIndex == myStepArray.length - 1) {
			status = "win";
			_FlowControl.AddWinPlayer(myColor);
			_FlowControl.PlayerWinShowPointer(gameObject);
		}
		else if (myStepIndex > 0) {
			status = myStepIndex == 1 ? "start" : "move";
			transform.position = StepPosition(myStepIndex);
			myBoardIndex = BoardIndex(myStepIndex);
			_FlowControl.AddStartPlayer(myColor, 1);
		}
	}

	/// <summary>
	/// A player's pick: only a token of the colour to play, while FlowControl waits for a choice,
	/// and only one that FlowControl would have pointed.
	/// </summary>
	public virtual void OnMouseUp () {
		if (GameData.status != "wait player choose" || GameData.menuIsOpen || GameData.popupIsOpen) return;
		if (myColor != GameData.activePlayer) return;
		if (status == "start" || status == "move" || (status == "home" && GameData.diceToLaunch)) MouseClicked();
	}

	public virtual void MouseClicked () {
		_FlowControl.PlayerStartMove(gameObject);
		StartCoroutine(Move());
	}

	private IEnumerator Move () {
		bool winCheck = false;
		if (status == "home") {
			myStepIndex = 1;
			status = "start";
			MoveTo(StepPosition(1));
			_FlowControl.SoundPlay("launch");
			_FlowControl.AddStartPlayer(myColor, 1);
			yield return new WaitForSeconds(Pace());
		}
		else {
			// Only an exact count reaches the end tag; the steps left over walk back.
			int direction = 1;
			for (int s = 0; s < GameData.activeDice; s++) {
				if (myStepIndex == myStepArray.length - 1) direction = -1;
				myStepIndex += direction;
				MoveTo(StepPosition(myStepIndex));
				_FlowControl.SoundPlay("move");
				yield return new WaitForSeconds(Pace());
			}
			status = "move";
			myBoardIndex = BoardIndex(myStepIndex);
			// A token that captured does not jump; one jump a move: the flight, or 4 entries on from
			// a cell of its own colour.
			if (myBoardIndex != 0 && !Crash(myBoardIndex)) {
				int jumpTo = 0;
				if (myStepIndex == jumpIndex) {
					jumpTo = jumpEndIndex;
					Crash(jumpPassIndex);
				}
				else if (object.Equals(GameData.stepColorArray[myBoardIndex], myColor)
					&& myStepIndex > GameData.minJumpIndex && myStepIndex < myStepArray.length - GameData.maxJumpIndex) {
					jumpTo = myStepIndex + 4;
				}
				if (jumpTo > 0) {
					myStepIndex = jumpTo;
					myBoardIndex = BoardIndex(jumpTo);
					_FlowControl.DisplayJumpFX(gameObject);
					_FlowControl.SoundPlay("jump");
					MoveTo(StepPosition(jumpTo));
					yield return new WaitForSeconds(Pace());
					Crash(myBoardIndex);
				}
			}
			if (myStepIndex == myStepArray.length - 1) {
				winCheck = true;
				status = "win";
				myBoardIndex = 0;
				_FlowControl.AddWinPlayer(myColor);
				_FlowControl.DisplayWinToHomeFX(gameObject);
				MoveTo(_homePos);
				yield return new WaitForSeconds(Pace());
				_FlowControl.PlayerWinShowPointer(gameObject);
			}
		}
		StartCoroutine(_FlowControl.PlayerFinishMove(winCheck, gameObject));
	}

	/// <summary>
	/// Sends home every token of another colour on the board cell; true when there was one.
	/// </summary>
	private bool Crash (int board) {
		bool crashed = false;
		foreach (GameObject obj in GameObject.FindGameObjectsWithTag("Player")) {
			PlayerScript other = (PlayerScript)obj.GetComponent(typeof(PlayerScript));
			if (other.myColor != myColor && other.myBoardIndex == board && board != 0) {
				_FlowControl.DisplayCrashFX(obj);
				_FlowControl.SoundPlay("crash");
				other.MoveToHome();
				crashed = true;
			}
		}
		return crashed;
	}

	public virtual void MoveToHome () {
		MoveTo(_homePos);
		myStepIndex = 0;
		status = "home";
		myBoardIndex = 0;
		_FlowControl.AddStartPlayer(myColor, -1);
		_FlowControl.SoundPlay("sendhome");
	}

	private void MoveTo (Vector3 position) {
		iTween.MoveTo(gameObject, iTween.Hash("position", position, "time", Pace(), "easetype", "linear"));
	}

	/// <summary>Seconds a step takes: as the die, twice as quick at "fast".</summary>
	private float Pace () {
		return GameData.speed == "fast" ? 0.1f : 0.2f;
	}

	/// <summary>The cell named "Step" plus the route entry, e.g. StepYStart or Step12.</summary>
	private Vector3 StepPosition (int index) {
		return GameObject.Find("Step" + myStepArray[index]).transform.position;
	}

	/// <summary>The board cell number at the route index; 0 for the start and end tags.</summary>
	private int BoardIndex (int index) {
		object step = myStepArray[index];
		return step is int ? (int)step : 0;
	}

	public virtual void Main () {
	}
}
