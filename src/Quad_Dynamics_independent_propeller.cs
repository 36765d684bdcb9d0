/*
 * Flies the quad on each physics step. It reads the two Joystick positions, pairs their axes into
 * throttle/yaw and roll/pitch by the saved input mode, and turns them into four motor thrusts,
 * each clamped to [0, max_thrust]. The sum of those thrusts is applied as upward force, while
 * their differences, a yaw term and a pull toward level give the torque. Start must run first: it
 * writes defaults for missing settings and reads the ones this class uses. With altitude_hold, the
 * throttle comes from a height controller aimed at level_flight instead of the stick.
 */
using System;
using UnityEngine;
[Serializable]
public class Quad_Dynamics_independent_propeller : MonoBehaviour
{
	public Transform joystick_left;
	public Transform joystick_right;
	public bool altitude_hold;
	public float level_flight;
	public float pitch;
	public float roll;
	public float yaw;
	public float in_throttle;
	private float senstivity_control;
	private float senstivity_control_yaw;
	private float auto_stabilize;
	private float thrust_multiplier;
	private int input_mode;
	/// <summary>
	/// The lever arm that turns a thrust difference, or the yaw command, into torque.
	/// </summary>
	private float arm_length;
	public Quad_Dynamics_independent_propeller()
	{
		arm_length = 0.15f;
	}

	public virtual void Start()
	{
		// Defaults are written only for absent keys, so values already saved are kept.
		if (!PlayerPrefs.HasKey("Senstivity_Control"))
		{
			PlayerPrefs.SetFloat("Senstivity_Control", 0.01f);
		}
		if (!PlayerPrefs.HasKey("Senstivity_Control_Yaw"))
		{
			PlayerPrefs.SetFloat("Senstivity_Control_Yaw", 0.03f);
		}
		if (!PlayerPrefs.HasKey("Auto_Stabilize"))
		{
			PlayerPrefs.SetFloat("Auto_Stabilize", 0.0002f);
		}
		if (!PlayerPrefs.HasKey("Thrust_Multiplier"))
		{
			PlayerPrefs.SetFloat("Thrust_Multiplier", 0.1f);
		}
		if (!PlayerPrefs.HasKey("Mass_Multiplier"))
		{
			PlayerPrefs.SetFloat("Mass_Multiplier", 0.04f);
		}
		if (!PlayerPrefs.HasKey("Thrust_Multiplier_Q0"))
		{
			PlayerPrefs.SetFloat("Thrust_Multiplier_Q0", 0.1f);
		}
		if (!PlayerPrefs.HasKey("Mass_Multiplier_Q0"))
		{
			PlayerPrefs.SetFloat("Mass_Multiplier_Q0", 0.04f);
		}
		if (!PlayerPrefs.HasKey("Thrust_Multiplier_Q1"))
		{
			PlayerPrefs.SetFloat("Thrust_Multiplier_Q1", 0.09f);
		}
		if (!PlayerPrefs.HasKey("Mass_Multiplier_Q1"))
		{
			PlayerPrefs.SetFloat("Mass_Multiplier_Q1", 0.05f);
		}
		if (!PlayerPrefs.HasKey("Thrust_Multiplier_Q2"))
		{
			PlayerPrefs.SetFloat("Thrust_Multiplier_Q2", 0.14f);
		}
		if (!PlayerPrefs.HasKey("Mass_Multiplier_Q2"))
		{
			PlayerPrefs.SetFloat("Mass_Multiplier_Q2", 0.08f);
		}
		if (!PlayerPrefs.HasKey("Aerodynamic_Drag"))
		{
			PlayerPrefs.SetFloat("Aerodynamic_Drag", 0.3f);
		}
		if (!PlayerPrefs.HasKey("Input_mode"))
		{
			PlayerPrefs.SetInt("Input_mode", 0);
		}
		senstivity_control = PlayerPrefs.GetFloat("Senstivity_Control");
		senstivity_control_yaw = PlayerPrefs.GetFloat("Senstivity_Control_Yaw");
		auto_stabilize = PlayerPrefs.GetFloat("Auto_Stabilize");
		thrust_multiplier = PlayerPrefs.GetFloat("Thrust_Multiplier");
		rigidbody.mass = PlayerPrefs.GetFloat("Mass_Multiplier");
		input_mode = PlayerPrefs.GetInt("Input_mode");
	}

	public virtual void FixedUpdate()
	{
		Vector2 left = ((Joystick)joystick_left.GetComponent(typeof(Joystick))).position;
		Vector2 right = ((Joystick)joystick_right.GetComponent(typeof(Joystick))).position;
		Vector2 throttle_yaw = left;
		Vector2 roll_pitch = right;
		// Mode 0, and any value not listed, uses the left stick for throttle/yaw and the right for
		// roll/pitch. Mode 1 swaps the vertical axes, 3 swaps the sticks, 4 swaps the horizontal
		// axes, and 5 takes roll/pitch from tilt.
		if (input_mode == 1)
		{
			throttle_yaw = new Vector2(left.x, right.y);
			roll_pitch = new Vector2(right.x, left.y);
		}
		else if (input_mode == 3)
		{
			throttle_yaw = right;
			roll_pitch = left;
		}
		else if (input_mode == 4)
		{
			throttle_yaw = new Vector2(right.x, left.y);
			roll_pitch = new Vector2(left.x, right.y);
		}
		else if (input_mode == 5)
		{
			roll_pitch = new Vector2(Input.acceleration.x, Input.acceleration.y);
		}
		// A stick held below centre gives zero throttle, never negative.
		in_throttle = Mathf.Clamp01(throttle_yaw.y);
		float max_thrust = thrust_multiplier * 2;
		float throttle = in_throttle;
		if (altitude_hold)
		{
			float lift_share = Mathf.Clamp(Vector3.Dot(transform.up, Vector3.up), 0.5f, 1);
			// Chooses the throttle whose total vertical thrust equals mass*(g + 2*height error -
			// 2*climb speed). Example: mass 0.04, max_thrust 0.2, gravity -9.81, level, still and
			// upright gives 0.3924/0.8 = 0.49. The 0.5 floor on lift_share caps the boost when
			// tilted.
			throttle = rigidbody.mass * (-Physics.gravity.y + 2 * (level_flight - transform.position.y) - 2 * rigidbody.velocity.y) / (4 * max_thrust * lift_share);
		}
		float base_thrust = throttle * max_thrust;
		float pitch_command = Mathf.Clamp(roll_pitch.y, -1, 1) * senstivity_control;
		float roll_command = Mathf.Clamp(roll_pitch.x, -1, 1) * senstivity_control;
		// Pitch raises the back motor and lowers the front. With base 0.1 and command 0.01, front
		// is 0.09 and back 0.11, a torque of 0.02*0.15 = 0.003. Near zero or full throttle the
		// clamps shrink this difference.
		float front = Mathf.Clamp(base_thrust - pitch_command, 0, max_thrust);
		float back = Mathf.Clamp(base_thrust + pitch_command, 0, max_thrust);
		float left_thrust = Mathf.Clamp(base_thrust + roll_command, 0, max_thrust);
		float right_thrust = Mathf.Clamp(base_thrust - roll_command, 0, max_thrust);
		Vector3 angles = transform.eulerAngles;
		// LerpAngle with t = 1 returns the angle in signed form, so 350 becomes -10.
		pitch = Mathf.LerpAngle(0, angles.x, 1);
		roll = Mathf.LerpAngle(0, angles.z, 1);
		yaw = Mathf.LerpAngle(0, angles.y, 1);
		rigidbody.AddRelativeForce(0, front + back + left_thrust + right_thrust, 0);
		// Yaw torque comes straight from the stick's x, not from thrust differences. Pitch and
		// roll each lose auto_stabilize times their angle, which pushes back toward level.
		rigidbody.AddRelativeTorque((back - front) * arm_length - auto_stabilize * pitch, throttle_yaw.x * senstivity_control_yaw * arm_length, (right_thrust - left_thrust) * arm_length - auto_stabilize * roll);
	}

	public virtual void Main()
	{
	}
}
