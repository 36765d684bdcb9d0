/*
 * Sets this object's local Y scale each frame in bands based on the target rigidbody's speed.
 */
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
		// Bands: above 4 and below 10 gives 0.3, above 10 gives 0.7, and above 1 and below 4 gives
		// 0.1. Everything else gives 0.05, including speeds of exactly 4 or 10.
		if (!(target.rigidbody.velocity.magnitude <= 4))
		{
			if (!(target.rigidbody.velocity.magnitude >= 10))
			{
				Vector3 localScale = transform.localScale;
				localScale.y = 0.3f;
				transform.localScale = localScale;
				return;
			}
		}
		if (!(target.rigidbody.velocity.magnitude <= 10))
		{
			Vector3 localScale2 = transform.localScale;
			localScale2.y = 0.7f;
			transform.localScale = localScale2;
		}
		else
		{
			if (!(target.rigidbody.velocity.magnitude <= 1))
			{
				if (!(target.rigidbody.velocity.magnitude >= 4))
				{
					Vector3 localScale3 = transform.localScale;
					localScale3.y = 0.1f;
					transform.localScale = localScale3;
					return;
				}
			}
			Vector3 localScale4 = transform.localScale;
			localScale4.y = 0.05f;
			transform.localScale = localScale4;
		}
	}

	public virtual void Main()
	{
	}
}
