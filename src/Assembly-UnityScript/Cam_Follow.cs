/*
 * Moves the camera once at Start, raising it by follow_height and pulling it back along world z by
 * follow_distance. For example, (0,0,0) with values 5 and 10 becomes (0,5,-10).
 */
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
        Vector3 vector = transform.position;
        vector.y = transform.position.y + follow_height;
        transform.position = vector;
        Vector3 vector2 = transform.position;
        vector2.z = transform.position.z - follow_distance;
        transform.position = vector2;
    }

    public virtual void Update()
    {

    }

    public virtual void Main()
    {

    }
}
