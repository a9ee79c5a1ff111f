/*
 * Shows the frame rate, averaged over half-second windows of real time, in a small box at the top
 * left.
 */
using System;
using UnityScript.Lang;

[Serializable]
public class FPS : UnityEngine.MonoBehaviour
{
    public float updateInterval;
    private double lastInterval;
    private int frames;
    private float fps;

    public FPS()
    {
        updateInterval = 0.5f;
    }

    public virtual void Start()
    {
        lastInterval = UnityEngine.Time.realtimeSinceStartup;
        frames = 0;
    }

    public virtual void OnGUI()
    {
        UnityEngine.GUI.Box(new UnityEngine.Rect(2, 2, 75, 20), "FPS: " + fps.ToString("f2"));
    }

    public virtual void Update()
    {
        frames++;
        float realtimeSinceStartup = UnityEngine.Time.realtimeSinceStartup;
        if (realtimeSinceStartup > lastInterval + updateInterval)
        {
            // Frames are divided by the real time that actually passed, which can exceed
            // updateInterval; for example, 30 frames over 0.52 s gives about 57.69. Because real
            // time is used, Time.timeScale does not affect the result.
            fps = (float)(frames / (realtimeSinceStartup - lastInterval));
            frames = 0;
            lastInterval = realtimeSinceStartup;
        }
    }

    public virtual void Main()
    {
    }
}
