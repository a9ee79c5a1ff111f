/*
 * Holds a shared palette of RGBA colors as static fields that other scripts read directly, such as
 * the button tints in GuideBtnScript. The fields stay at their default values until a GlobalData
 * instance runs Awake, so this component must be on an active object in the scene before any
 * reader uses them.
 */
using System;
using UnityEngine;
[Serializable]
public class GlobalData : MonoBehaviour
{
    /// <summary>
    /// Static and marked NonSerialized, so these stay out of the Inspector and are shared by every
    /// script rather than saved per component.
    /// </summary>
    [NonSerialized] public static Color colorRed;
    [NonSerialized] public static Color colorLightRed;
    [NonSerialized] public static Color colorOrange;
    [NonSerialized] public static Color colorYellow;
    [NonSerialized] public static Color colorLightGrey;
    [NonSerialized] public static Color colorLightBlue;
    [NonSerialized] public static Color colorBlue;
    [NonSerialized] public static Color colorDarkBlue;
    [NonSerialized] public static Color colorLightGreen;
    [NonSerialized] public static Color colorGreen;
    [NonSerialized] public static Color colorDarkGreen;
    [NonSerialized] public static Color color50White;
    [NonSerialized] public static Color color50Black;
    [NonSerialized] public static Color colorMenuActive;
    [NonSerialized] public static Color colorDefault;
    [NonSerialized] public static Color colorDefault50;
    [NonSerialized] public static Color colorDefaultGUI;
    /// <summary>
    /// Each component runs from 0 to 1 and the last is alpha, so the entries with 0.5 there draw
    /// half transparent.
    /// </summary>
    public virtual void Awake()
    {
        colorRed = new Color(1, 0, 0, 1);
        colorLightRed = new Color(1, 0.33f, 0.33f, 1);
        colorOrange = new Color(1, 0.38f, 0, 1);
        colorYellow = new Color(1, 1, 0, 1);
        colorLightGrey = new Color(0.9f, 0.9f, 0.9f, 1);
        colorLightBlue = new Color(0, 0.7f, 1, 1);
        colorBlue = new Color(0, 0.59f, 0.83f, 1);
        colorDarkBlue = new Color(0, 0.4f, 0.58f, 1);
        colorLightGreen = new Color(0.18f, 1, 0.48f, 1);
        colorGreen = new Color(0, 0.83f, 0.24f, 1);
        colorDarkGreen = new Color(0.05f, 0.57f, 0.2f, 1);
        color50White = new Color(0.7f, 0.7f, 0.7f, 0.5f);
        color50Black = new Color(0.3f, 0.3f, 0.3f, 0.5f);
        colorMenuActive = new Color(0, 0.7f, 1, 0.5f);
        // A mid grey of 0.5 is the neutral tint for a GUITexture, which shows its texture
        // unchanged.
        colorDefault = new Color(0.5f, 0.5f, 0.5f, 1);
        colorDefault50 = new Color(1, 1, 1, 0.5f);
        colorDefaultGUI = new Color(1, 1, 1, 1);
    }
    public virtual void Update() {}
    public virtual void Main() {}
}
