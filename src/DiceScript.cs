/*
 * Animates a dice roll and reads the result. RollDice chains itself through the tween's completion
 * callback to make seven random quarter turns. CheckDice then finds which face points up and
 * passes the value to FlowControl.DiceOut.
 */
using System;
using UnityScript.Lang;

[Serializable]
public class DiceScript : UnityEngine.MonoBehaviour
{
    [UnityEngine.SerializeField] public FlowControl _FlowControl;
    [UnityEngine.SerializeField] public UnityEngine.GameObject diceObj;
    [UnityEngine.SerializeField] public int diceValue;
    [UnityEngine.SerializeField] public int rollTimes;
    [UnityEngine.SerializeField] public float spd;

    public virtual void Start()
    {
        diceObj = UnityEngine.GameObject.Find("Dice");
        _FlowControl = (FlowControl)GetComponent(typeof(FlowControl));
        rollTimes = 0;
        spd = 0.2f;
    }

    public virtual void RollDice()
    {
        // Read on every call, so a speed change takes effect on the next quarter turn. Seven turns
        // take 0.7 s at "fast" and 1.4 s otherwise.
        if (GameData.speed == "fast")
            spd = 0.1f;
        else
            spd = 0.2f;
        if (rollTimes < 7)
        {
            _FlowControl.SoundPlay("dice");
            string coordinate = null;
            if (UnityEngine.Random.value > 0.5f)
                coordinate = "x";
            else
                coordinate = "z";
            Boo.Lang.Hash rotateArgs = new Boo.Lang.Hash();
            // iTween RotateBy amounts are fractions of a full turn, so 0.25 means 90 degrees about
            // x or z. This keeps one face pointing straight up for CheckDice.
            rotateArgs.Add(coordinate, 0.25f);
            rotateArgs.Add("easetype", "linear");
            rotateArgs.Add("time", spd);
            rotateArgs.Add("oncomplete", "RollDice");
            rotateArgs.Add("oncompletetarget", gameObject);
            iTween.RotateBy(diceObj, rotateArgs);
            rollTimes++;
        }
        else
        {
            // The eighth call lands here and resets the count, so the next roll again makes seven
            // turns.
            rollTimes = 0;
            CheckDice();
        }
    }

    public virtual void CheckDice()
    {
        // Each local axis is compared with world up, and a dot product beyond 0.99 means that face
        // is up. If no axis qualifies, diceValue keeps its previous value.
        float forwardDot = UnityEngine.Vector3.Dot(diceObj.transform.forward, UnityEngine.Vector3.up);
        if (forwardDot > 0.99f)
            diceValue = 5;
        if (forwardDot < -0.99f)
            diceValue = 2;
        float rightDot = UnityEngine.Vector3.Dot(diceObj.transform.right, UnityEngine.Vector3.up);
        if (rightDot > 0.99f)
            diceValue = 4;
        if (rightDot < -0.99f)
            diceValue = 3;
        float upDot = UnityEngine.Vector3.Dot(diceObj.transform.up, UnityEngine.Vector3.up);
        if (upDot > 0.99f)
            diceValue = 6;
        if (upDot < -0.99f)
            diceValue = 1;
        StartCoroutine_Auto(_FlowControl.DiceOut(diceValue));
    }

    public virtual void Main()
    {
    }
}
