using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Att_roll : MonoBehaviour
{
    public Transform quad;

    public Att_roll()
    {

    }

    public virtual void Start()
    {

    }

    public virtual void Update()
    {
        float a = -((Quad_Dynamics_independent_propeller)this.quad.GetComponent(typeof(Quad_Dynamics_independent_propeller))).roll;
        Vector3 vector = this.transform.eulerAngles;
        float num = (float)a;
        vector.y = num;
        this.transform.eulerAngles = vector;
    }

    public virtual void Main()
    {

    }
}
