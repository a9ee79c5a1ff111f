using UnityEngine;

/// <summary>
/// Keeps its object at the offset it had from target when it started: a pointer stays over its
/// token, and the win effect goes home with it.
/// </summary>
[System.Serializable]
public class PlayerPointerScript : MonoBehaviour {

	public GameObject target;
	private Vector3 _offset;

	public virtual void Start () {
		_offset = transform.position - target.transform.position;
	}

	public virtual void Update () {
		transform.position = target.transform.position + _offset;
	}

	public virtual void Main () {
	}
}
