/*
 * Sets this object's local x rotation each frame to the negated pitch of the quad's
 * Quad_Dynamics_independent_propeller.
 */
using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class Att_pitch : MonoBehaviour
{
    public Transform quad;

    public Att_pitch()
    {

    }

    public virtual void Start()
    {

    }

    public virtual void Update()
    {
        Vector3 vector = this.transform.localEulerAngles;
        // The local y and z angles are kept from the current rotation.
        vector.x = -((Quad_Dynamics_independent_propeller)this.quad.GetComponent(typeof(Quad_Dynamics_independent_propeller))).pitch;
        this.transform.localEulerAngles = vector;
    }

    public virtual void Main()
    {

    }
}
