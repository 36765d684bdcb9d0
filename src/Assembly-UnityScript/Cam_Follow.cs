using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Cam_Follow : MonoBehaviour
{
    public float follow_height;

    public float follow_distance;

    public Cam_Follow()
    {

    }

    public virtual void Start()
    {
        float a = transform.position.y + follow_height;
        Vector3 vector = transform.position;
        float num;
        Vector3 vector2;
        float num3 = (float)a;
        vector.y = num3;
        transform.position = vector;
        num = transform.position.z - follow_distance;
        vector2 = transform.position;
        float num4 = (float)num;
        vector2.z = num4;
        transform.position = vector2;
    }

    public virtual void Update()
    {

    }

    public virtual void Main()
    {

    }
}
