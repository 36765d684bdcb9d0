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
        rotationDamping = 3f;
    }

    public virtual void Start()
    {
        thisTransform = this.transform;
    }

    public virtual void LateUpdate()
    {
        float a = this.transform.eulerAngles.y;
        float b = follow_Object.eulerAngles.y;
        Quaternion quaternion;
        float num = (float)follow_Object.transform.position.x;
        Vector3 vector = this.transform.position;
        Vector3 vector2;
        Vector3 vector3;
        float num3;
        Vector3 vector4;
        float num9 = (float)num;
        vector.x = num9;
        this.transform.position = vector;
        float num1 = (float)follow_Object.transform.position.y;
        vector2 = this.transform.position;
        float num10;
        vector2.y = num10 = (float)num1;
        this.transform.position = vector2;
        float num2 = (float)follow_Object.transform.position.z;
        vector3 = this.transform.position;
        float num11;
        vector3.z = num11 = (float)num2;
        this.transform.position = vector3;
        a = Mathf.LerpAngle(a, b, (rotationDamping * Time.deltaTime));
        quaternion = Quaternion.Euler(0, a, 0);
        num3 = (float)a;
        vector4 = this.transform.eulerAngles;
        float num13;
        vector4.y = num13 = num3;
        this.transform.eulerAngles = vector4;
    }

    public virtual void Main()
    {

    }
}
