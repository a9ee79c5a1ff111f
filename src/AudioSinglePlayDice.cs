using UnityEngine;

/// <summary>
/// Audio single play dice.
/// </summary>
[System.Serializable]
[RequireComponent(typeof(AudioSource))]
public class AudioSinglePlayDice : MonoBehaviour {
	/// <summary>
	/// Plays the dice clip at a fifth of full volume.
	/// </summary>
	public virtual void Play(){
	 	audio.PlayOneShot(audio.clip,0.2f);
	}
}
