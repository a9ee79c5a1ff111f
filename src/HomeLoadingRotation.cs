/*
 * Spins the object 2 degrees about Y each frame, so speed follows frame rate.
 */
using UnityEngine;

[System.Serializable]
public class HomeLoadingRotation : MonoBehaviour{

    public virtual void Start (){}

    public virtual void Update (){
        transform.Rotate(0, 2, 0);
    }
}
