/*
 * Plays sound for a named event. "btn" goes to the AudioSinglePlay on the "HomeAudioButton"
 * object. "homeoption", "homechangeface" and "alert" pick a clip from the inspector fields and
 * play it once at volume 1 through this object's AudioSource.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(AudioSource))]
public class HomeAudioScript : MonoBehaviour {

    public AudioSinglePlay _btnSound;
    public AudioClip HomeBtnOption;
    public AudioClip HomeChangeFace;
    public AudioClip Alert;

    private AudioClip _activeClip;

    public virtual void Start (){
        _btnSound = (AudioSinglePlay) GameObject.Find("HomeAudioButton").GetComponent(typeof(AudioSinglePlay));
    }

    // control sound played here
    public virtual void Play (string @event){
        print(@event);

        if(@event == "btn") {
            _btnSound.Play();
        } else {

            // An unrecognised event keeps whichever clip an earlier call chose and plays that one.
            if(@event == "homeoption")  _activeClip = HomeBtnOption;
            if(@event == "homechangeface")  _activeClip = HomeChangeFace;
            if(@event == "alert")  _activeClip = Alert;

            audio.clip = _activeClip;
            audio.PlayOneShot( _activeClip, 1);
        }
    }
}
