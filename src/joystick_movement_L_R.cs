/*
 * Each frame sets this object's local X angle to 20 times the Joystick component's vertical
 * position, so 0.5 gives 10 degrees.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class joystick_movement_L_R : MonoBehaviour
{
	public Transform joystick;
	public joystick_movement_L_R()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		Vector3 localEulerAngles = transform.localEulerAngles;
		localEulerAngles.x = ((Joystick)joystick.GetComponent(typeof(Joystick))).position.y * 20;
		transform.localEulerAngles = localEulerAngles;
	}

	public virtual void Main()
	{
	}
}
