/*
 * Runs the turn loop of a four-colour race board game. InitialStage seats each colour marked in
 * its step-index array and spawns its four tokens. DiceOut turns a roll into the tokens allowed to
 * move, then lets the AI pick one or waits for a click. PlayerFinishMove checks for a winner and
 * hands on the turn. Turn state lives in static GameData fields, and UpdatePlayerStepArray writes
 * token positions back and saves. InitialStage has to run before the turn methods, since it fills
 * the component references they use.
 */
using UnityEngine;
using System.Collections;
using UnityScript.Lang;

public class FlowControl : MonoBehaviour {
	/// <summary>
	/// Apart from _GameData, which Start also fetches, these references are resolved by
	/// InitialStage.
	/// </summary>
	public GameData _GameData;
	public GUIScript _GUIScript;
	public CamScript _CamScript;
	public PointerScript _PointerScript;
	public DiceScript _DiceScript;
	public StepScript _StepScript;
	public AlertScript _AlertScript;
	public AudioControlScript _Audio;
	/// <summary>
	/// Prefabs cloned four times for each seated colour in InitialStage.
	/// </summary>
	public GameObject _PlayerTokenYellow;
	public GameObject _PlayerTokenGreen;
	public GameObject _PlayerTokenRed;
	public GameObject _PlayerTokenBlue;
	
	public void Start () {
		_GameData=(GameData)GetComponent(typeof(GameData));
		_GameData.LoadData();
	
	}
	
	/// <summary>
	/// Seeds a fixed position and hands it to GameData.GameStart: yellow to play and human, green
	/// and red AI, blue unseated.
	/// </summary>
	public void  TestData () {

		GameData.activePlayer="yellow";
				
		// Each colour array holds the seat mode in slot 0 (0 empty, 2 AI, any other value human),
		// the four token step indices in slots 1 to 4 and the finishing rank in slot 5.
		GameData.playerYStepIndex= new int[]{	1,57,57,57,55,0};		
		GameData.playerGStepIndex= new int[]{	2,57,57,57,55,0};		
		GameData.playerRStepIndex= new int[]{	2,57,57,57,55,0};		
		GameData.playerBStepIndex= new int[]{	0,0,14,5,0,0};		

		 // DiceOut treats a roll as a launch roll when the roll appears in this array.
		 GameData.diceToLaunchArray=new int[]{0,12,10,24,0,6};
		 GameData.diceSix=0;
		
		PlayerPrefs.SetString("record","yes");
		PlayerPrefs.SetInt("stage",1);
		
		_GameData.SaveData();

		// Keeps a stored stage ranking when one exists, otherwise starts thirteen zeroed entries.
		if(PlayerPrefs.HasKey("stagerank")){
			GameData.playerStageRanking = PlayerPrefsX.GetIntArray("stagerank");
		}
		else {
			GameData.playerStageRanking  =new int[13];
			}

		
		
		_GameData.GameStart();

		
	}
	
	/// <summary>
	/// Seats colours in the fixed order yellow, green, red, blue, so playerOrderArray and the turn
	/// rotation follow that order with unseated colours left out.
	/// </summary>
	public void InitialStage () {
	
		_CamScript=(CamScript)GameObject.Find("Main Camera").GetComponent(typeof(CamScript));
		_GameData=(GameData)GetComponent(typeof(GameData));

		_GUIScript=(GUIScript)GameObject.Find("GUI").GetComponent(typeof(GUIScript));
		_PointerScript=(PointerScript)GetComponent(typeof(PointerScript));
		_DiceScript=(DiceScript)GetComponent(typeof(DiceScript));
		_StepScript=(StepScript)GetComponent(typeof(StepScript));
		_StepScript.IniStepColor();
		_AlertScript=(AlertScript)GameObject.Find("AlertManager").GetComponent(typeof(AlertScript));
		_Audio=(AudioControlScript)GameObject.Find("AudioControler").GetComponent(typeof(AudioControlScript));
		
		
	
		
		int i=0;
		
		GameObject playerObj=null;
		GameObject playerTokenObj=null;
		PlayerScript playerToken=null;


		
		
//Yellow
		if(GameData.playerYStepIndex[0]!=0){
			// A nonzero slot 0 seats the colour and 2 makes it AI; an unseated colour still adds
			// true at the else, keeping one AI entry per colour.
			GameData.numOfPlayers++;
			// playerOrderArray holds only seated colours; playerAIArray holds every colour, so it is
			// read by the colour (ActivePlayerIsAI), not by playerOrderIndex.
			GameData.playerOrderArray.Add("yellow");
			if(GameData.playerYStepIndex[0]==2) GameData.playerAIArray.Add(true);
			else GameData.playerAIArray.Add(false);
		
			// Tokens 1 to 4 spawn at the markers PlayerY1 to PlayerY4 and resume from step slots 1
			// to 4, sharing yellow's path and jump indices.
			for (i=1; i<5; i++){
				
				playerObj=GameObject.Find("PlayerY"+i);
				playerTokenObj=(GameObject)Instantiate(_PlayerTokenYellow, playerObj.transform.position, Quaternion.identity);
				playerTokenObj.name="YellowPlayer"+i;
				playerToken=(PlayerScript)playerTokenObj.GetComponent(typeof(PlayerScript));
				playerToken.myColor="yellow";
				playerToken.myStepIndex=GameData.playerYStepIndex[i];
				playerToken.myStepArray=GameData.stepYellowArray;
				playerToken.jumpIndex=GameData.YJumpIndex;
				playerToken.jumpEndIndex=GameData.YJumpEndIndex;
				playerToken.jumpPassIndex=GameData.YJumpPassIndex;
				playerToken.Initial();
			}
		}
		else GameData.playerAIArray.Add(true);
	
//Green
		if(GameData.playerGStepIndex[0]!=0){
			// Green, red and blue repeat the yellow block with their own markers, prefabs, paths
			// and jump indices.
			GameData.numOfPlayers++;
			GameData.playerOrderArray.Add("green");
			if(GameData.playerGStepIndex[0]==2) GameData.playerAIArray.Add(true);
			else GameData.playerAIArray.Add(false);
			for (i=1; i<5; i++){
				playerObj=GameObject.Find("PlayerG"+i);
				playerTokenObj=(GameObject)Instantiate(_PlayerTokenGreen, playerObj.transform.position, Quaternion.identity);
				playerTokenObj.name="GreenPlayer"+i;
				playerToken=(PlayerScript)playerTokenObj.GetComponent(typeof(PlayerScript));
				playerToken.myColor="green";
				playerToken.myStepIndex=GameData.playerGStepIndex[i];
				playerToken.myStepArray=GameData.stepGreenArray;
				playerToken.jumpIndex=GameData.GJumpIndex;
				playerToken.jumpEndIndex=GameData.GJumpEndIndex;
				playerToken.jumpPassIndex=GameData.GJumpPassIndex;
				playerToken.Initial();
			}
		}
		else GameData.playerAIArray.Add(true);

//Red
		if(GameData.playerRStepIndex[0]!=0){
			GameData.numOfPlayers++;
			GameData.playerOrderArray.Add("red");
			if(GameData.playerRStepIndex[0]==2) GameData.playerAIArray.Add(true);
			else GameData.playerAIArray.Add(false);
			for (i=1; i<5; i++){
				playerObj=GameObject.Find("PlayerR"+i);
				playerTokenObj=(GameObject)Instantiate(_PlayerTokenRed, playerObj.transform.position, Quaternion.identity);
				playerTokenObj.name="RedPlayer"+i;
				playerToken=(PlayerScript)playerTokenObj.GetComponent(typeof(PlayerScript));
				playerToken.myColor="red";
				playerToken.myStepIndex=GameData.playerRStepIndex[i];
				playerToken.myStepArray=GameData.stepRedArray;
				playerToken.jumpIndex=GameData.RJumpIndex;
				playerToken.jumpEndIndex=GameData.RJumpEndIndex;
				playerToken.jumpPassIndex=GameData.RJumpPassIndex;
				playerToken.Initial();
			}
		}
		else GameData.playerAIArray.Add(true);
		
		//Blue
		if(GameData.playerBStepIndex[0]!=0){
			GameData.numOfPlayers++;
			GameData.playerOrderArray.Add("blue");
			if(GameData.playerBStepIndex[0]==2) GameData.playerAIArray.Add(true);
			else GameData.playerAIArray.Add(false);
			for (i=1; i<5; i++){
				playerObj=GameObject.Find("PlayerB"+i);
				playerTokenObj=(GameObject)Instantiate(_PlayerTokenBlue, playerObj.transform.position, Quaternion.identity);
				playerTokenObj.name="BluePlayer"+i;
				playerToken=(PlayerScript)playerTokenObj.GetComponent(typeof(PlayerScript));
				playerToken.myColor="blue";
				playerToken.myStepIndex=GameData.playerBStepIndex[i];
				playerToken.myStepArray=GameData.stepBlueArray;
				playerToken.jumpIndex=GameData.BJumpIndex;
				playerToken.jumpEndIndex=GameData.BJumpEndIndex;
				playerToken.jumpPassIndex=GameData.BJumpPassIndex;
				playerToken.Initial();
			}
		}
		else GameData.playerAIArray.Add(true);
		
		
		// Finds the saved active colour's seat position; if that colour is not seated,
		// playerOrderIndex keeps its earlier value.
		for (i=0; i<GameData.playerOrderArray.length; i++){
			if(object.Equals(GameData.activePlayer, GameData.playerOrderArray[i])){
				GameData.playerOrderIndex=i;
				break;
				
			}
		}
		
		_PointerScript.ShowDicePointer(GameData.activePlayer);
		//FirstTurn
		if(ActivePlayerIsAI())StartCoroutine(_AlertScript.DisplayAlert("start", GameData.activePlayer, GameData.language));
			((GUIBtnSpeed)GameObject.Find("BtnSpeed").GetComponent(typeof(GUIBtnSpeed))).Initial();
			((GUIBtnViewLock)GameObject.Find("BtnViewLock").GetComponent(typeof(GUIBtnViewLock))).Initial();

	}
	
	/// <summary>
	/// Takes the rolled value d. A third six in a row sends the roller's tokens home and ends the
	/// turn. Otherwise it lists the roller's movable tokens, and the turn passes, the AI picks one,
	/// or pointers are shown for a human.
	/// </summary>
	public IEnumerator  DiceOut ( int d  )  {
		_PointerScript.HideDicePointer();
		//Six
		if(d==6){
		_Audio.Play("diceout6");
		// diceSix counts consecutive sixes; PlayerFinishMove resets it when a turn ends on a
		// non-six.
		GameData.diceSix++;
		if(GameData.diceSix==3){
		
			SendAllPlayerToHome(GameData.activePlayer);
			StartCoroutine(_AlertScript.DisplayAlert("retreat", GameData.activePlayer, GameData.language));
			_Audio.Play("retreat");
			yield return new WaitForSeconds (2);
		
			// activeDice becomes 0 rather than 6, so PlayerFinishMove passes the turn instead of
			// granting an extra roll.
			GameData.activeDice=0;
			GameData.diceSix=0;
			StartCoroutine(PlayerFinishMove(false, null));
			yield break;
			
		}
	}
		else _Audio.Play("diceout");
		
		


		Array _playerToMove = new Array();
		GameData.activeDice=d;	
		

		// With TestData's array {0,12,10,24,0,6}, a roll of 6 sets diceToLaunch and a roll of 3
		// does not.
		GameData.diceToLaunch=false;
		for (int i=0; i<GameData.diceToLaunchArray.Length;i++){
			if(GameData.activeDice==GameData.diceToLaunchArray[i])GameData.diceToLaunch=true;
		}
		
					

		GameObject[] playerArray = GameObject.FindGameObjectsWithTag("Player");
		PlayerScript _player;
		foreach(GameObject player in playerArray) {
			_player=(PlayerScript)player.GetComponent(typeof(PlayerScript));
			if (_player.myColor==GameData.activePlayer){
				// Tokens in start or move status are always offered, home tokens only on a launch
				// roll, and tokens in any other status, such as win, never.
				if(_player.status=="start" || _player.status=="move")_playerToMove.Add(player);
				if(_player.status=="home"&& GameData.diceToLaunch==true)_playerToMove.Add(player);
			}

		}
	
		// With nothing to move, the turn passes without a win check.
		if(_playerToMove.length==0)	{
			StartCoroutine(_AlertScript.DisplayAlert("pass", GameData.activePlayer, GameData.language));
			_Audio.Play("pass");
			
			if(GameData.speed=="normal")yield return new WaitForSeconds(1);
				StartCoroutine(PlayerFinishMove(false, null));
				
		}
		else if( ActivePlayerIsAI()){
		
			if(GameData.speed=="normal"  )yield return new WaitForSeconds(1);
			// AICheck returns an index into _playerToMove, and the chosen token is moved through
			// its MouseClicked.
			int _selectedPlayer=AICheck(_playerToMove);
			GameObject _playerToken=(GameObject)_playerToMove[_selectedPlayer];
			PlayerScript	_pt=(PlayerScript)_playerToken.GetComponent(typeof(PlayerScript));
				_pt.MouseClicked();
		}
			else  {
			_PointerScript.ShowPointOnPlayer(_playerToMove);	
			GameData.status="wait player choose";
			}

			// Runs on every branch except the triple-six retreat, which leaves through yield
			// break.
			UpdatePlayerStepArray();
		
}		
//AI		
public int AICheck (Array _moveablePlayerArray)  {
	// Returns the index of the token to move. Hard AI prefers a capture, otherwise random. Normal
	// AI prefers finishing, then a same-colour jump cell, then launching, then random. Any other
	// AI value goes straight to random.
	int i;
	GameObject playerObj;
	PlayerScript _myPlayer;
	int _cPosIndex;
	int _board;
	//Hard
	 if(GameData.AI=="hard"){
			//crash
			for(i=0; i<_moveablePlayerArray.length;i++){
				playerObj=(GameObject)_moveablePlayerArray[i];
				_myPlayer=(PlayerScript)playerObj.GetComponent(typeof(PlayerScript));
				
				// Landing path index: myStepIndex 10 plus activeDice 4 gives 14, which myStepArray
				// maps to a board cell.
				_cPosIndex=_myPlayer.myStepIndex+GameData.activeDice;
				
				// Moving tokens are tested only when they land before the path's final index.
				if(_myPlayer.status=="start" || (_myPlayer.status=="move"&&_cPosIndex<_myPlayer.myStepArray.length-1)){
					_board= (int)_myPlayer.myStepArray[_cPosIndex];
					
					GameObject[] playerObjects = GameObject.FindGameObjectsWithTag("Player");

					foreach (GameObject obj in playerObjects) {

						PlayerScript _thisPlayer=(PlayerScript)obj.GetComponent(typeof(PlayerScript));
						// A capture is a landing cell held by a token of another colour; the first
						// such token in list order is chosen.
						if(_board==_thisPlayer.myBoardIndex &&_myPlayer.myColor!=_thisPlayer.myColor) {
							print ("AI crash");
							return i;
							}
					}
				}
			}
		}

	//NormalAI
	if(GameData.AI=="normal"){
		
		for(i=0; i<_moveablePlayerArray.length;i++){
				playerObj=(GameObject)_moveablePlayerArray[i];
				_myPlayer=(PlayerScript)playerObj.GetComponent(typeof(PlayerScript));
				
				_cPosIndex=_myPlayer.myStepIndex+GameData.activeDice;
				
				// Landing exactly on the final path index finishes the token.
				if(_cPosIndex==_myPlayer.myStepArray.length-1) {
						print ("AI Accomplish");
						return i;
					}
			}
		//jump
		for(i=0; i<_moveablePlayerArray.length;i++){
				playerObj=(GameObject)_moveablePlayerArray[i];
				_myPlayer=(PlayerScript)playerObj.GetComponent(typeof(PlayerScript));
				_cPosIndex=_myPlayer.myStepIndex+GameData.activeDice;
			
				// For moving tokens the landing index must lie strictly between minJumpIndex and
				// the path length minus maxJumpIndex.
				if(_myPlayer.status=="start" || (_myPlayer.status=="move"&&_cPosIndex<_myPlayer.myStepArray.length-GameData.maxJumpIndex&&_cPosIndex>GameData.minJumpIndex)){
					_board=(int)_myPlayer.myStepArray[_cPosIndex];

					// stepColorArray gives each board cell's colour; a match with the token's
					// colour marks a jump.
					if(object.Equals(GameData.stepColorArray[_board], _myPlayer.myColor)) {
							print ("AI Jump");
							return i;
					}
				}		
				
			}
		//launch
		for(i=0; i<_moveablePlayerArray.length;i++){
			playerObj=(GameObject)_moveablePlayerArray[i];
			_myPlayer=(PlayerScript)playerObj.GetComponent(typeof(PlayerScript));
			if(_myPlayer.status=="home" && GameData.diceToLaunch==true){
				print ("AI Launch");
				return i;
			}
		}
		
			
		}
		
	print ("AI Random");
	// The integer Random.Range excludes its upper bound, so the result is a valid index, and
	// DiceOut only calls here with a non-empty list.
	return Random.Range(0, _moveablePlayerArray.length);
	}


		/// <summary>
		/// Marks the game busy while a token moves.
		/// </summary>
		public void PlayerStartMove (GameObject playerObj)  {
		GameData.status="player moving";
	}

	/// <summary>
	/// Ends a move. With winCheck, a colour whose end count reached 4 is ranked and the game-over
	/// screen shown. Otherwise a non-six passes the turn to the next seated colour, skipping ranked
	/// ones, and a six replays the same colour. The new turn then rolls automatically for AI or
	/// waits for a human roll.
	/// </summary>
	public IEnumerator PlayerFinishMove (bool winCheck, GameObject obj)  {
		_PointerScript.ClearPlayerPointer();
				
		//is win check
		if(winCheck){

			StartCoroutine(_AlertScript.DisplayAlert("accomplish", GameData.activePlayer, GameData.language));
			bool _someoneWin=false;
			
			// Only the active colour is tested; the end counts rise through AddWinPlayer.
			if(GameData.activePlayer=="yellow" &&GameData.YEndNum==4) {
				_someoneWin=true;
				AddWinPlayerToArray("yellow");
			}
			if(GameData.activePlayer=="green" &&GameData.GEndNum==4) {
				_someoneWin=true;
				AddWinPlayerToArray("green");
			}
			if(GameData.activePlayer=="red" &&GameData.REndNum==4) {
				_someoneWin=true;
				AddWinPlayerToArray("red");
			}
			if(GameData.activePlayer=="blue" &&GameData.BEndNum==4) {
				_someoneWin=true;
				AddWinPlayerToArray("blue");
			}
			if (_someoneWin) {

				// Positions are saved before the game-over screen appears.
				GameData.activeDice=0;
				yield return new WaitForSeconds(0.5f) ;
				 UpdatePlayerStepArray();
				_GUIScript.DisplayGameOverScreen();
				yield break;
			}
		}
			//NoWin
			
	
		if(GameData.activeDice!=6){

		GameData.diceSix=0;
		
		//Player change
		GameData.playerOrderIndex++;


		// Wraps the seat order: with three seated colours, index 2 plus one gives 3, which exceeds
		// 2 and resets to 0.
		if(GameData.playerOrderIndex>GameData.numOfPlayers-1) GameData.playerOrderIndex=0;
		
		GameData.activePlayer=(string)GameData.playerOrderArray[GameData.playerOrderIndex];
			
			//check next player if win
			if ( CheckNextPlayerIfWin(GameData.activePlayer))  {
			// A ranked colour is skipped by starting a fresh PlayerFinishMove; activeDice is still
			// not 6, so that call advances the turn again.
			RunPlayerFinishMove();
				yield break;
				} 
			}
			
		else {
			// A six leaves activePlayer, playerOrderIndex and diceSix as they are, giving the same
			// colour another roll.
			StartCoroutine(_AlertScript.DisplayAlert("extra", GameData.activePlayer, GameData.language));
			_Audio.Play("bonusmove");
			}
			
			
			_PointerScript.ShowDicePointer(GameData.activePlayer);
			
			if(GameData.speed=="normal") yield return new WaitForSeconds(0.5f);
			
			
			if(ActivePlayerIsAI()) {
				_DiceScript.RollDice();
			}
			else GameData.status="wait dice";
			
		UpdatePlayerStepArray();	
		}
		

/// <summary>
/// playerAIArray has one entry per colour, yellow, green, red, blue.
/// </summary>
public bool ActivePlayerIsAI () {
	// activePlayer must be one of the four colour names, since IndexOf gives -1 for anything else.
	return object.Equals(GameData.playerAIArray[System.Array.IndexOf(new string[]{"yellow","green","red","blue"}, GameData.activePlayer)], true);
}

/// <summary>
/// Starts the turn hand-off without a win check, as when a ranked colour is skipped.
/// </summary>
public void RunPlayerFinishMove () {
			StartCoroutine(PlayerFinishMove(false, null));
			}
			

/// <summary>
/// Sends home each token of the colour that is neither finished nor already home; DiceOut uses it
/// as the triple-six penalty.
/// </summary>
public void SendAllPlayerToHome (string color)  {
		GameObject[] playerArray = GameObject.FindGameObjectsWithTag("Player");
		PlayerScript _player;
		
		for(int i=0; i<playerArray.Length;i++){
			GameObject playerObj=playerArray[i];
			_player=(PlayerScript)playerObj.GetComponent(typeof(PlayerScript));
			if(_player.myColor==color && _player.status!="win" && _player.status!="home")  _player.MoveToHome();
			
		}

	
}
		
/// <summary>
/// Counts finished tokens per colour; PlayerFinishMove declares a win when the count reaches 4.
/// Other names change nothing.
/// </summary>
public void AddWinPlayer (object color)  {
		if (object.Equals(color, "yellow")) GameData.YEndNum+=1;
		if (object.Equals(color, "green")) GameData.GEndNum+=1;
		if (object.Equals(color, "red")) GameData.REndNum+=1;
		if (object.Equals(color, "blue")) GameData.BEndNum+=1;
}

/// <summary>
/// Adds num to the named colour's start counter; other names change nothing.
/// </summary>
public void AddStartPlayer (object color, int num)  {
		if (object.Equals(color, "yellow")) GameData.YStartNum+=num;
		if (object.Equals(color, "green")) GameData.GStartNum+=num;
		if (object.Equals(color, "red")) GameData.RStartNum+=num;
		if (object.Equals(color, "blue")) GameData.BStartNum+=num;
	
}




/// <summary>
/// Gives the colour the next finishing rank, one more than the highest rank in any slot 5: stored
/// ranks 0, 1, 0, 0 give 2, and none stored gives 1.
/// </summary>
public void AddWinPlayerToArray (object color)  {

	
	int _rank=0;
	int _stored;
 	
 	_stored=GameData.playerYStepIndex[5];
 	if(_stored>_rank)_rank=_stored;
 	_stored=GameData.playerGStepIndex[5];
 	if(_stored>_rank)_rank=_stored;
 	_stored=GameData.playerRStepIndex[5];
 	if(_stored>_rank)_rank=_stored;
 	_stored=GameData.playerBStepIndex[5];
 	if(_stored>_rank)_rank=_stored;
 	
 	_rank++;
	
	if (object.Equals(color, "yellow"))  GameData.playerYStepIndex[5]=_rank;
	if (object.Equals(color, "green"))  GameData.playerGStepIndex[5]=_rank;
	if (object.Equals(color, "red")) GameData.playerRStepIndex[5]=_rank;
	if (object.Equals(color, "blue")) GameData.playerBStepIndex[5]=_rank;
}

/// <summary>
/// True when the colour already holds a rank in slot 5, which makes PlayerFinishMove skip its turn.
/// </summary>
public bool CheckNextPlayerIfWin (object color ) {
	int _rank;
	_rank=GameData.playerYStepIndex[5];
	if (object.Equals(color, "yellow")  &&_rank>0) return true;
	
	_rank=GameData.playerGStepIndex[5];
	if (object.Equals(color, "green")  &&_rank>0) return true;

	_rank=GameData.playerRStepIndex[5];
	if (object.Equals(color, "red")  &&_rank>0) return true;

	_rank=GameData.playerBStepIndex[5];
	if (object.Equals(color, "blue")  &&_rank>0) return true;

	return false;
}

/// <summary>
/// Copies each token's step index into slots 1 to 4 of its colour array, in the order the tag
/// search returns tokens, then saves through GameData. Slot 0 and slot 5 are left alone.
/// </summary>
public void UpdatePlayerStepArray()  {
		int y=1;
		int g=1;
		int r=1;
		int b=1;

		GameObject[] playerArray = GameObject.FindGameObjectsWithTag("Player");
		PlayerScript _player;
		for(int i=0; i<playerArray.Length;i++){
			GameObject playerObj=playerArray[i];
			_player=(PlayerScript)playerObj.GetComponent(typeof(PlayerScript));
			
			if(_player.myColor=="yellow")  {
				GameData.playerYStepIndex[y]=_player.myStepIndex;
				y++;
				}
			
			if(_player.myColor=="green")  {
				GameData.playerGStepIndex[g]=_player.myStepIndex;
				g++;

			}
			if(_player.myColor=="red")  {
				GameData.playerRStepIndex[r]=_player.myStepIndex;
				r++;
			}
			if(_player.myColor=="blue")  {
				GameData.playerBStepIndex[b]=_player.myStepIndex;
				b++;
			}
		}
		_GameData.SaveData() ;

}


/// <summary>
/// Shows the crash alert for the active colour, then passes the effect to PointerScript.
/// </summary>
public void DisplayCrashFX (GameObject obj)  {
	StartCoroutine(_AlertScript.DisplayAlert("crash", GameData.activePlayer, GameData.language));
	_PointerScript.DisplayCrashFX(obj);
}

/// <summary>
/// This and the methods below forward to PointerScript or AudioControlScript through references
/// resolved in InitialStage.
/// </summary>
public void DisplayJumpFX (GameObject obj)  {
		_PointerScript.DisplayJumpFX(obj);
}
 
public void DisplayWinToHomeFX (GameObject obj)  {

		_PointerScript.DisplayWinToHomeFX(obj);
		_Audio.Play("winhome");
}

 public void PlayerWinShowPointer (GameObject obj)  {
 	_PointerScript.ShowWinPlayerPointer(obj);
 }

 public void SoundPlay(string @event){
 	_Audio.Play(@event);
 }
 
 public void Main() {}
 
}
