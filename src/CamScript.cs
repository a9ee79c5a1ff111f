/*
 * Orbits the camera around a fixed point below the origin in response to touch input. Start
 * restores a saved pose from PlayerPrefs, or falls back to a straight-down view, and then seeds
 * the orbit angles from that pose. Unless GameData.viewLock is "yes", LateUpdate rebuilds the pose
 * from those angles and the distance each frame. SaveCamData writes the same keys that Start
 * reads.
 */
using System;
using UnityScript.Lang;

[Serializable]
public class CamScript : UnityEngine.MonoBehaviour
{
    private float distance = 17f;
    private float xSpeed = 250f;
    private float ySpeed = 120f;
    private float x;
    private float y;
    /// <summary>
    /// Orbit centre. With the defaults (pitch 90, yaw 0, distance 17), LateUpdate computes (0, 17,
    /// 0) + (0, -4, 0) = (0, 13, 0), which is the same spot as the fallback pose.
    /// </summary>
    private UnityEngine.Vector3 target;

    public virtual void Start()
    {
        target = new UnityEngine.Vector3(0, -4, 0);
        if (UnityEngine.PlayerPrefs.HasKey("camPosition"))
        {
            transform.position = PlayerPrefsX.GetVector3("camPosition");
            UnityEngine.Vector3 eulerAngles = PlayerPrefsX.GetVector3("camRotation");
            UnityEngine.Quaternion rotation = transform.rotation;
            rotation.eulerAngles = eulerAngles;
            transform.rotation = rotation;
            // Distance is read only when the position key exists, so the three keys must be
            // written together, as SaveCamData does.
            distance = UnityEngine.PlayerPrefs.GetFloat("camDistance");
        }
        else
        {
            transform.position = new UnityEngine.Vector3(0, 13, 0);
            UnityEngine.Quaternion rotation = transform.rotation;
            rotation.eulerAngles = new UnityEngine.Vector3(90, 0, 0);
            transform.rotation = rotation;
        }
        UnityEngine.Vector3 angles = transform.eulerAngles;
        x = angles.y;
        y = angles.x;
    }

    public virtual void SaveCamData()
    {
        PlayerPrefsX.SetVector3("camPosition", transform.position);
        PlayerPrefsX.SetVector3("camRotation", transform.rotation.eulerAngles);
        UnityEngine.PlayerPrefs.SetFloat("camDistance", distance);
        UnityEngine.PlayerPrefs.Save();
    }

    public virtual void LateUpdate()
    {
        // While locked, input is ignored and the current transform is left untouched.
        if (GameData.viewLock == "yes")
            return;
        if (UnityEngine.Input.touchCount >= 2)
        {
            UnityEngine.Touch touch = UnityEngine.Input.GetTouch(0);
            UnityEngine.Touch touch2 = UnityEngine.Input.GetTouch(1);
            UnityEngine.Vector2 spread = touch.position - touch2.position;
            UnityEngine.Vector2 previousSpread = touch.position - touch.deltaPosition - (touch2.position - touch2.deltaPosition);
            // Fingers spreading apart give a positive zoom, which moves the camera closer. A
            // spread growing from 300 to 450 pixels gives 1, so distance goes from 17 to 16; the
            // result is then clamped to 10..20.
            float zoom = (spread.magnitude - previousSpread.magnitude) / 150;
            distance -= zoom;
            if (distance > 20f)
                distance = 20f;
            if (distance < 10f)
                distance = 10f;
        }
        else if (UnityEngine.Input.touchCount == 1)
        {
            if (UnityEngine.Input.GetTouch(0).phase == UnityEngine.TouchPhase.Moved)
            {
                // A 10-pixel horizontal drag at 0.02 s per frame turns 10 * 250 * 0.02 / 100 = 0.5
                // degrees. Pitch is clamped to 70..110, which keeps the view within 20 degrees of
                // straight down.
                float turnX = UnityEngine.Input.touches[0].deltaPosition.x * xSpeed * UnityEngine.Time.deltaTime / 100;
                float turnY = UnityEngine.Input.touches[0].deltaPosition.y * ySpeed * UnityEngine.Time.deltaTime / 100;
                x += turnX;
                y -= turnY;
                if (y > 110)
                    y = 110;
                if (y < 70)
                    y = 70;
            }
        }
        UnityEngine.Quaternion rotation = UnityEngine.Quaternion.Euler(y, x, 0);
        UnityEngine.Vector3 position = rotation * new UnityEngine.Vector3(0, 0, -distance) + target;
        transform.rotation = rotation;
        transform.position = position;
    }

    public virtual void Main()
    {
    }
}
