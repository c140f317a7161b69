/*
 * Turns Hang, HangNeck and this object half a turn at startup. While playerControl is on, it then
 * sets this object's and HangNeck's yaw each frame from Hang's yaw plus a mouse-driven offset held
 * within ±50 degrees.
 */
using System;
using UnityEngine;

[Serializable]
public class FakeNeckRot : MonoBehaviour
{
	public bool playerControl = true;

	public Transform HangNeck;

	public Transform Hang;

	private float XRot;

	private float XRotTotal;

	private float NeckRot;

	public virtual void Awake()
	{
		Hang.Rotate(0F, 180F, 0F, Space.Self);
		Quaternion rotation = transform.rotation;
		Vector3 angles = rotation.eulerAngles;
		angles.y = transform.rotation.eulerAngles.y + 180;
		rotation.eulerAngles = angles;
		transform.rotation = rotation;
		Quaternion neckRotation = HangNeck.rotation;
		Vector3 neckAngles = neckRotation.eulerAngles;
		neckAngles.y = HangNeck.rotation.eulerAngles.y + 180;
		neckRotation.eulerAngles = neckAngles;
		HangNeck.rotation = neckRotation;
		// Keeps the neck's yaw after the half turn so Update can add it on top of Hang's yaw each
		// frame.
		NeckRot = HangNeck.rotation.eulerAngles.y;
	}

	public virtual void Update()
	{
		if (playerControl == true)
		{
			XRotTotal = Hang.rotation.eulerAngles.y;
			float num = Input.GetAxis("Mouse X");
			// Mouse X moves the offset 70 degrees per second per unit, inverted. For example, 1
			// unit over a 0.02 s frame subtracts 1.4 degrees before the clamp.
			XRot -= num * 70 * Time.deltaTime;
			XRot = Mathf.Clamp(XRot, -50F, 50F);
			Quaternion rotation = transform.rotation;
			Vector3 angles = rotation.eulerAngles;
			angles.y = XRotTotal + XRot;
			rotation.eulerAngles = angles;
			transform.rotation = rotation;
			Quaternion neckRotation = HangNeck.rotation;
			Vector3 neckAngles = neckRotation.eulerAngles;
			neckAngles.y = XRotTotal + NeckRot + XRot;
			neckRotation.eulerAngles = neckAngles;
			HangNeck.rotation = neckRotation;
		}
	}
}
