/*
 * Each LateUpdate snaps this object's position onto follow_Object. It then eases only its y
 * rotation toward the target's y rotation, leaving pitch and roll untouched.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Cam_follow_Parent : MonoBehaviour
{
    public Transform follow_Object;

    private Transform thisTransform;

    private Vector2 angularvelocity;

    public float rotationDamping;

    public Cam_follow_Parent()
    {
        // Larger values make the yaw catch up faster.
        rotationDamping = 3f;
    }

    public virtual void Start()
    {
        thisTransform = this.transform;
    }

    public virtual void LateUpdate()
    {
        float yaw = this.transform.eulerAngles.y;
        float follow_yaw = follow_Object.eulerAngles.y;
        Vector3 vector = this.transform.position;
        // Position is copied axis by axis, so it matches the target exactly, with no lag.
        vector.x = follow_Object.transform.position.x;
        this.transform.position = vector;
        Vector3 vector2 = this.transform.position;
        vector2.y = follow_Object.transform.position.y;
        this.transform.position = vector2;
        Vector3 vector3 = this.transform.position;
        vector3.z = follow_Object.transform.position.z;
        this.transform.position = vector3;
        // LerpAngle takes the shorter way around 360 and clamps t to 1. For example, from 350
        // toward 10 at 60 fps with damping 3, t = 0.05, so the yaw moves 1 degree through 0.
        yaw = Mathf.LerpAngle(yaw, follow_yaw, (rotationDamping * Time.deltaTime));
        Vector3 vector4 = this.transform.eulerAngles;
        vector4.y = yaw;
        this.transform.eulerAngles = vector4;
    }

    public virtual void Main()
    {

    }
}
