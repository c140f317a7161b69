/*
 * Yaws this object by a mouse-driven offset, clamped to ±50 degrees, on top of the Hang
 * transform's current yaw. It turns HangNeck's y angle by the same offset, measured from the yaw
 * captured in Awake, and only while playerControl is true.
 */
using System;
using UnityEngine;

[Serializable]
public class CameraXRot : MonoBehaviour
{
    public bool playerControl;
    public Transform HangNeck;
    public Transform Hang;
    private float XRot;
    private float XRotTotal;
    private float NeckRot;

    public CameraXRot()
    {
        this.playerControl = true;
    }

    public virtual void Awake()
    {
        this.NeckRot = this.HangNeck.rotation.eulerAngles.y;
    }

    public virtual void Update()
    {
        if (this.playerControl)
        {
            // Hang's yaw is read again every frame, so the view follows Hang as it turns while
            // XRot stays a relative offset.
            this.XRotTotal = this.Hang.rotation.eulerAngles.y;
            float num = Input.GetAxis("Mouse X");
            this.XRot += num * 70f * Time.deltaTime;
            this.XRot = Mathf.Clamp(this.XRot, -50f, 50f);
            Quaternion rotation = base.transform.rotation;
            Vector3 eulerAngles = rotation.eulerAngles;
            eulerAngles.y = this.XRotTotal + this.XRot;
            rotation.eulerAngles = eulerAngles;
            base.transform.rotation = rotation;
            Quaternion neckRotation = this.HangNeck.rotation;
            Vector3 neckAngles = neckRotation.eulerAngles;
            // For example, a Hang yaw of 30, a neck base of 10 and an XRot of 15 give a neck y of
            // 55.
            neckAngles.y = this.XRotTotal + this.NeckRot + this.XRot;
            neckRotation.eulerAngles = neckAngles;
            this.HangNeck.rotation = neckRotation;
        }
    }
}
