/*
 * Sets this object's local z rotation each frame to the yaw of the quad's
 * Quad_Dynamics_independent_propeller, without negation.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Att_yaw : MonoBehaviour
{
    public Transform quad;

    public Att_yaw()
    {

    }

    public virtual void Start()
    {

    }

    public virtual void Update()
    {
        Vector3 vector = this.transform.localEulerAngles;
        // The local x and y angles are kept from the current rotation.
        vector.z = ((Quad_Dynamics_independent_propeller)this.quad.GetComponent(typeof(Quad_Dynamics_independent_propeller))).yaw;
        this.transform.localEulerAngles = vector;
    }

    public virtual void Main()
    {

    }
}
