/*
 * Spins its object three degrees about local Z each frame, so speed follows frame rate.
 */
using UnityEngine;

[System.Serializable]
public class PointerTrangleRotate : MonoBehaviour {

	public virtual void Start () {
	}

	public virtual void Update () {
		transform.Rotate (new Vector3 (0, 0, 3));
	}

	public virtual void Main () {
	}
}
