using UnityEngine;

public class Pass_through_Rect : MonoBehaviour {

public bool Pass_th_Coll = false;

	// The quad has passed through the rectangle once it enters the rectangle's trigger.
	void OnTriggerEnter (Collider other) {
		Pass_th_Coll = true;
	}
}
