/*
 * Routes named game sound events to audio output. Start finds four scene objects by name, caches
 * their single-play components and immediately plays the game-start sound. Play hands "move",
 * "dice" and "gameover" to those cached components and plays any other event as a one-shot clip on
 * this object's own AudioSource. Play relies on Start having run first, because the cached
 * components are only assigned there.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(AudioSource))]
public class AudioControlScript : MonoBehaviour {

	public  AudioSinglePlay _gameStartMove;
	public  AudioSinglePlay _gameOver;
	public  AudioSinglePlay _moveStep;
	public  AudioSinglePlayDice _dice;

	public  AudioClip FXCrash;
	public  AudioClip FXGameOver;
	public  AudioClip FXBtn;
	public  AudioClip FXJump;
	public  AudioClip FXLaunch;
	public  AudioClip FXRetreat;
	public  AudioClip FXSendHome;
	public  AudioClip FXStartMove;
	public  AudioClip FXWinHome;
	public  AudioClip FXMenuOpen;
	public  AudioClip FXMenuClose;
	public  AudioClip FXBonusMove;
	public  AudioClip FXPass;
	public  AudioClip FXDiceOut;
	public  AudioClip FXDiceOut6;
	public  AudioClip FXMenuSlide;
	private  AudioClip _activeClip;
		
	/// <summary>
	/// GameObject.Find returns null when no object has that name, so a missing scene object makes
	/// the chained GetComponent call throw; these assignments also replace any values set on the
	/// four fields in the Inspector.
	/// </summary>
	public virtual void Start (){
	    _gameStartMove = (AudioSinglePlay) GameObject.Find("AudioGameStart").GetComponent(typeof(AudioSinglePlay));
	    	_gameStartMove.Play();
	    _gameOver = (AudioSinglePlay) GameObject.Find("AudioGameOver").GetComponent(typeof(AudioSinglePlay));
	    _moveStep = (AudioSinglePlay) GameObject.Find("AudioMoveStep").GetComponent(typeof(AudioSinglePlay));
	    _dice = (AudioSinglePlayDice) GameObject.Find("AudioDice").GetComponent(typeof(AudioSinglePlayDice));
	}

	public virtual void Play(string @event){
		if(@event == "move")	 		_moveStep.Play();
		else if(@event == "dice") 		_dice.Play();
		else if(@event == "gameover") 	_gameOver.Play();		
		else{
		  // These checks are independent rather than chained, and at most one matches; an event
		  // name matching none leaves _activeClip from the previous call, so that clip is played
		  // again.
		  if(@event == "crash") 	     _activeClip = FXCrash;		
		  if(@event == "btn") 	         _activeClip = FXBtn;       
		  if(@event == "jump") 	         _activeClip = FXJump;      
		  if(@event == "launch") 	     _activeClip = FXLaunch;    
		  if(@event == "retreat") 	     _activeClip = FXRetreat;   
		  if(@event == "sendhome") 	     _activeClip = FXSendHome;  
		  if(@event == "winhome") 	     _activeClip = FXWinHome;   
		  if(@event == "menuopen") 	     _activeClip = FXMenuOpen;  
		  if(@event == "menuclose") 	 _activeClip = FXMenuClose; 
		  if(@event == "bonusmove") 	 _activeClip = FXBonusMove; 
		  if(@event == "pass") 	         _activeClip = FXPass;      
		  if(@event == "diceout") 	     _activeClip = FXDiceOut;   
		  if(@event == "diceout6") 	     _activeClip = FXDiceOut6;  
		  if(@event == "slide") 	     _activeClip = FXMenuSlide;  
		  
		  audio.clip = _activeClip;
		  audio.PlayOneShot(_activeClip,1);		
		}
	}
}
