using System;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class collision : MonoBehaviour
{
	public Transform target;
	public collision()
	{
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		float y;
		Vector3 localScale;
		float y2;
		Vector3 localScale2;
		float y3;
		Vector3 localScale3;
		float y4;
		Vector3 localScale4;
		if (!(target.rigidbody.velocity.magnitude <= 4))
		{
			if (!(target.rigidbody.velocity.magnitude >= 10))
			{
				y = 0.3f;
				localScale = transform.localScale;
				float y5;
				localScale.y = y5 = y;
				transform.localScale = localScale;
				return;
			}
		}
		if (!(target.rigidbody.velocity.magnitude <= 10))
		{
			y2 = 0.7f;
			localScale2 = transform.localScale;
			float y6;
			localScale2.y = y6 = y2;
			transform.localScale = localScale2;
		}
		else
		{
			float y7;
			Vector3 localScale5;
			if (!(target.rigidbody.velocity.magnitude <= 1))
			{
				if (!(target.rigidbody.velocity.magnitude >= 4))
				{
					y3 = 0.1f;
					localScale3 = transform.localScale;
					localScale3.y = y7 = y3;
					transform.localScale = localScale5 = localScale3;
					return;
				}
			}
			y4 = 0.05f;
			localScale4 = transform.localScale;
			float y8;
			localScale4.y = y8 = y4;
			transform.localScale = localScale4;
		}
	}

	public virtual void Main()
	{
	}
}
