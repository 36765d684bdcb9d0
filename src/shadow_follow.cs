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
		float x;
		Vector3 position;
		Vector3 position2;
		float y;
		Vector3 position3;
		Vector3 position4;
		float z;
		Vector3 position5;
		Vector3 position6;
		float y2;
		Vector3 eulerAngles;
		Vector3 eulerAngles2;
		Vector3 eulerAngles3;
		x = follow_object.transform.position.x;
		position = transform.position;
		float x2;
		position2 = position;
		position2.x = x2 = x;
		Vector3 position7;
		transform.position = position7 = position2;
		y = follow_object.transform.position.y + follow_height;
		position3 = transform.position;
		float y3;
		position4 = position3;
		position4.y = y3 = y;
		transform.position = position4;
		z = follow_object.transform.position.z;
		position5 = transform.position;
		float z2;
		position6 = position5;
		position6.z = z2 = z;
		transform.position = position6;
		y2 = follow_object.transform.eulerAngles.y;
		eulerAngles = transform.eulerAngles;
		float y4;
		eulerAngles2 = eulerAngles;
		eulerAngles2.y = y4 = y2;
		transform.eulerAngles = eulerAngles3 = eulerAngles2;
	}

	public virtual void Main()
	{
	}
}
