/*
 * Plays the clip already assigned to its AudioSource as a full-volume one-shot.
 */
using UnityEngine;

[System.Serializable]
[RequireComponent(typeof(AudioSource))]
public class AudioSinglePlay : MonoBehaviour {
	public virtual void Play(){
	 	audio.PlayOneShot(audio.clip,1);
	}
}
