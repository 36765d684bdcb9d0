/*
 * Pushes the attached rigidbody with randomized wind gusts. Start loads the wind speed, direction
 * angle, condition and drag from PlayerPrefs, writing defaults first when a key is missing. Each
 * gust picks a strength from one of two tables chosen by wind_Behav, weakens it if a raycast
 * against the wind hits something, jitters the direction and picks a hold time. Update then
 * applies force along X and Z, plus torque when wind_Behav is nonzero, every frame until that time
 * runs out.
 */
using System;
using UnityEngine;
using UnityScript.Lang;
[Serializable]
public class Wind_Behavior : MonoBehaviour
{
	public float wind_force;
	private float record_time;
	private float wind_time;
	private bool stop;
	private int Rand_Select;
	public Vector3 wind_direction;
	public int wind_direction_angle;
	public float wind_magnitude;
	public int wind_Behav;
	public float wind_magnitude_velocity;
	public Vector3 test;
	public float distanceToObject;
	private int random_wind_dir;
	private float aero_Drag;
	public Wind_Behavior()
	{
		aero_Drag = 0.3f;
	}

	public virtual void Start()
	{
		if (!PlayerPrefs.HasKey("Wind_Magnitude"))
		{
			PlayerPrefs.SetFloat("Wind_Magnitude", 0);
		}
		if (!PlayerPrefs.HasKey("Wind_Direction"))
		{
			PlayerPrefs.SetInt("Wind_Direction", 0);
		}
		if (!PlayerPrefs.HasKey("Wind_Condition"))
		{
			PlayerPrefs.SetInt("Wind_Condition", 0);
		}
		if (!PlayerPrefs.HasKey("Aerodynamic_Drag"))
		{
			PlayerPrefs.SetFloat("Aerodynamic_Drag", 0.3f);
		}
		aero_Drag = PlayerPrefs.GetFloat("Aerodynamic_Drag");
		wind_magnitude_velocity = PlayerPrefs.GetFloat("Wind_Magnitude");
		wind_direction_angle = PlayerPrefs.GetInt("Wind_Direction");
		wind_Behav = PlayerPrefs.GetInt("Wind_Condition");
	}

	public virtual void Update()
	{
		// With the stored default of 0, or any negative speed, no wind is applied at all.
		if (!(wind_magnitude_velocity <= 0))
		{
			if (!stop)
			{
				record_time = Time.time;
				// The integer Range excludes its maximum, so this yields 1 to 6 and exactly one
				// branch below matches.
				Rand_Select = UnityEngine.Random.Range(1, 7);
				if (wind_Behav != 0)
				{
					if (Rand_Select == 1)
					{
						wind_force = wind_magnitude * 0;
					}
					if (Rand_Select == 2)
					{
						wind_force = wind_magnitude * 0.1f;
					}
					if (Rand_Select == 3)
					{
						wind_force = wind_magnitude * 0.12f;
					}
					if (Rand_Select == 4)
					{
						wind_force = wind_magnitude * 0.13f;
					}
					if (Rand_Select == 5)
					{
						wind_force = wind_magnitude * 0.7f;
					}
					if (Rand_Select == 6)
					{
						wind_force = wind_magnitude * 1f;
					}
				}
				else
				{
					if (Rand_Select == 1)
					{
						wind_force = wind_magnitude * 0.25f;
					}
					if (Rand_Select == 2)
					{
						wind_force = wind_magnitude * 0.2f;
					}
					if (Rand_Select == 3)
					{
						wind_force = wind_magnitude * 0.26f;
					}
					if (Rand_Select == 4)
					{
						wind_force = wind_magnitude * 0.3f;
					}
					if (Rand_Select == 5)
					{
						wind_force = wind_magnitude * 0.35f;
					}
					if (Rand_Select == 6)
					{
						wind_force = wind_magnitude * 0.2f;
					}
				}
				RaycastHit hitInfo;
				hitInfo = default(RaycastHit);
				// The cast reaches 20 units and uses the direction computed for the previous gust.
				if (Physics.Raycast(transform.position, -wind_direction, out hitInfo, 20.0f))
				{
					distanceToObject = hitInfo.distance;
					// An obstacle closer than 1 unit removes the force entirely; for example, a
					// hit at 3 units keeps 10% of it and a hit at 12 units keeps 50%.
					if (!(distanceToObject >= 1))
					{
						wind_force = wind_force * 0;
					}
					else if (!(distanceToObject > 5))
					{
						wind_force = wind_force * 0.1f;
					}
					else if (!(distanceToObject > 10))
					{
						wind_force = wind_force * 0.3f;
					}
					else if (!(distanceToObject > 15))
					{
						wind_force = wind_force * 0.5f;
					}
					else if (!(distanceToObject > 20))
					{
						wind_force = wind_force * 1;
					}
				}
				else
				{
					// A miss counts as open air, so the force stays unscaled.
					distanceToObject = 20;
				}
				// The integer Range excludes the maximum, so an angle of 90 gives 85 to 94
				// degrees.
				random_wind_dir = UnityEngine.Random.Range(wind_direction_angle - 5, wind_direction_angle + 5);
				// The float Range includes both ends, so a gust lasts between 0.1 and 3 seconds.
				wind_time = UnityEngine.Random.Range(0.1f, 3.0f);
				stop = true;
			}
			// This rotates world right about the vertical axis.
			wind_direction = Quaternion.AngleAxis(random_wind_dir, Vector3.up) * Vector3.right;
			// The push scales with mass and with the gap between wind speed and body velocity on
			// each axis, so it shrinks as the body nears wind speed and reverses if it overtakes
			// it.
			rigidbody.AddForce(wind_force * rigidbody.mass * (wind_direction.x * (wind_magnitude_velocity - rigidbody.velocity.x)) * aero_Drag, 0.0f, 0.0f);
			rigidbody.AddForce(0, 0, wind_force * rigidbody.mass * (wind_direction.z * (wind_magnitude_velocity - rigidbody.velocity.z)) * aero_Drag);
			if (wind_Behav != 0)
			{
				rigidbody.AddTorque(0.0f, 0.0f, wind_direction.x * wind_force * 0.005f * aero_Drag);
				rigidbody.AddTorque(wind_direction.z * wind_force * 0.005f * aero_Drag, 0.0f, 0.0f);
			}
			// Clearing the flag makes the next frame roll a new gust.
			if (!(Time.time <= record_time + wind_time))
			{
				stop = false;
			}
		}
	}

	public virtual void Main()
	{
	}
}
