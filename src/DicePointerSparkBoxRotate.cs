/*
 * Spins its object 3 degrees about the local Y axis every frame, so the speed depends on the frame
 * rate.
 */
using System;
using UnityScript.Lang;

[Serializable]
public class DicePointerSparkBoxRotate : UnityEngine.MonoBehaviour
{
    public virtual void Start()
    {
    }

    public virtual void Update() => transform.Rotate(new UnityEngine.Vector3(0, 3, 0));

    public virtual void Main()
    {
    }
}
