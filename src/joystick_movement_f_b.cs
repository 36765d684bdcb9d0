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
		float y;
		Vector3 localEulerAngles;
		y = ((Joystick)joystick.GetComponent(typeof(Joystick))).position.x * 20;
		localEulerAngles = transform.localEulerAngles;
		float y2;
		localEulerAngles.y = y2 = y;
		transform.localEulerAngles = localEulerAngles;
	}

	public virtual void Main()
	{
	}
}
