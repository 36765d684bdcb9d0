/*
 * Each frame places this object at follow_object's X and Z, at follow_height above its Y, and
 * copies its yaw.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class shadow_follow : MonoBehaviour
{
	public Transform follow_object;
	public float follow_height;
	public shadow_follow()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		// Transform.position returns a copy, so each axis is changed on a local copy and assigned
		// back.
		Vector3 position = transform.position;
		position.x = follow_object.transform.position.x;
		transform.position = position;
		Vector3 position2 = transform.position;
		position2.y = follow_object.transform.position.y + follow_height;
		transform.position = position2;
		Vector3 position3 = transform.position;
		position3.z = follow_object.transform.position.z;
		transform.position = position3;
		// Only yaw is copied, so this object's X and Z rotations stay as they are.
		Vector3 eulerAngles = transform.eulerAngles;
		eulerAngles.y = follow_object.transform.eulerAngles.y;
		transform.eulerAngles = eulerAngles;
	}

	public virtual void Main()
	{
	}
}
