/*
 * Each frame sets this object's local Y angle to 20 times the Joystick component's horizontal
 * position, so -1 gives -20 degrees.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class joystick_movement_f_b : MonoBehaviour
{
	public Transform joystick;
	public joystick_movement_f_b()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		Vector3 localEulerAngles = transform.localEulerAngles;
		localEulerAngles.y = ((Joystick)joystick.GetComponent(typeof(Joystick))).position.x * 20;
		transform.localEulerAngles = localEulerAngles;
	}

	public virtual void Main()
	{
	}
}
