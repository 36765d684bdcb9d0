/*
 * In each LateUpdate, pushes three rigidbodies forward along their own z axis and turns them about
 * their y axis, with the first boat driven three times as hard as the other two.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Boat_Control : MonoBehaviour
{
    public Transform Boat_1;

    public Transform Boat_2;

    public Transform Boat_3;

    public Boat_Control()
    {

    }

    public virtual void Start()
    {

    }

    public virtual void LateUpdate()
    {
        // The force is scaled by deltaTime: 15000 for the first boat and 5000 for the others.
        this.Boat_1.rigidbody.AddRelativeForce(0, 0, (15000 * Time.deltaTime));
        // Only the zero z term is multiplied by deltaTime, so the y torque (-150 or -50) is
        // applied at full size every frame.
        this.Boat_1.rigidbody.AddRelativeTorque(0, -(150), (0 * Time.deltaTime));
        this.Boat_2.rigidbody.AddRelativeForce(0, 0, (5000 * Time.deltaTime));
        this.Boat_2.rigidbody.AddRelativeTorque(0, -(50), (0 * Time.deltaTime));
        this.Boat_3.rigidbody.AddRelativeForce(0, 0, (5000 * Time.deltaTime));
        this.Boat_3.rigidbody.AddRelativeTorque(0, -(50), (0 * Time.deltaTime));
    }

    public virtual void Main()
    {

    }
}
