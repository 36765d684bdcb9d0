using System;
using UnityEngine;

[Serializable]
public class Move_Human_Cam : MonoBehaviour
{
    public bool acc_move;

    public float walk_speed;

    public float turn_speed;

    public Move_Human_Cam()
    {
        walk_speed = 1.4f;
        turn_speed = 60f;
    }

    // While acc_move is on, the tilt of the device walks the viewer: forward and back, and turning sideways.
    public virtual void Update()
    {
        if (this.acc_move)
        {
            this.transform.Rotate(0, Input.acceleration.x * this.turn_speed * Time.deltaTime, 0);
            this.transform.Translate(0, 0, Input.acceleration.y * this.walk_speed * Time.deltaTime);
        }
    }
}
