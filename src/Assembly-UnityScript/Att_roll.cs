/*
 * Sets this object's world (not local) y rotation each frame to the negated roll of the quad's
 * Quad_Dynamics_independent_propeller.
 */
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
        Vector3 vector = this.transform.eulerAngles;
        // The world x and z angles are kept from the current rotation.
        vector.y = -((Quad_Dynamics_independent_propeller)this.quad.GetComponent(typeof(Quad_Dynamics_independent_propeller))).roll;
        this.transform.eulerAngles = vector;
    }

    public virtual void Main()
    {

    }
}
