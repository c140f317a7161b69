/*
 * Pitches this object from vertical mouse movement, keeping the pitch within ±55 degrees. It
 * applies the same offset to HangNeck's z angle, measured from the z angle captured in Awake;
 * nothing moves while playerControl is false.
 */
using System;
using UnityEngine;

[Serializable]
public class CameraScript : MonoBehaviour
{
    public bool playerControl;
    public Transform HangNeck;
    private float YRot;
    private float NeckRot;

    public CameraScript()
    {
        this.playerControl = true;
    }

    public virtual void Awake()
    {
        this.NeckRot = this.HangNeck.rotation.eulerAngles.z;
    }

    public virtual void Update()
    {
        if (this.playerControl)
        {
            float num = Input.GetAxis("Mouse Y");
            // YRot builds up over frames at 70 degrees per second per unit of axis, and
            // subtracting inverts the mouse direction.
            this.YRot -= num * 70f * Time.deltaTime;
            this.YRot = Mathf.Clamp(this.YRot, -55f, 55f);
            Quaternion rotation = base.transform.rotation;
            Vector3 eulerAngles = rotation.eulerAngles;
            eulerAngles.x = this.YRot;
            rotation.eulerAngles = eulerAngles;
            base.transform.rotation = rotation;
            Quaternion neckRotation = this.HangNeck.rotation;
            Vector3 neckAngles = neckRotation.eulerAngles;
            // Adding to the stored base rather than the current angle stops drift: with a base of
            // 90 and YRot 20, the neck z is always 110.
            neckAngles.z = this.NeckRot + this.YRot;
            neckRotation.eulerAngles = neckAngles;
            this.HangNeck.rotation = neckRotation;
        }
    }
}
