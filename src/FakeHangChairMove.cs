/*
 * Each frame, copies realHang's x onto this object, reflects its z about z = 6 (4 becomes 8), and
 * sets yaw to 180 minus realHang's yaw.
 */
using System;
using UnityEngine;

[Serializable]
public class FakeHangChairMove : MonoBehaviour
{
	public Transform realHang;

	private Transform move;

	private Transform tr;

	public virtual void Awake()
	{
		tr = transform;
		move = realHang;
	}

	public virtual void Update()
	{
		Vector3 position = tr.position;
		position.x = move.position.x;
		position.z = 12 - (move.position.z);
		tr.position = position;
		Vector3 eulerAngles = tr.eulerAngles;
		eulerAngles.y = 180 - (move.eulerAngles.y);
		tr.eulerAngles = eulerAngles;
	}
}
