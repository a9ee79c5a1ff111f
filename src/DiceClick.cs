/*
 * Starts a dice roll when this object is clicked or tapped, but only while the game waits for the
 * dice and no menu is open.
 */
using System;
using UnityScript.Lang;

[Serializable]
public class DiceClick : UnityEngine.MonoBehaviour
{
    [UnityEngine.SerializeField] public DiceScript DS;

    public virtual void Start()
    {
        DS = (DiceScript)UnityEngine.GameObject.Find("Scripts").GetComponent(typeof(DiceScript));
    }

    public virtual void Update()
    {
    }

    public virtual void OnMouseUp()
    {
        if (GameData.status == "wait dice" && !GameData.menuIsOpen)
        {
            // Status changes before the roll begins, so further clicks are ignored until other
            // code sets "wait dice" again.
            GameData.status = "dice rolling";
            DS.RollDice();
        }
    }

    public virtual void Main()
    {
    }
}
