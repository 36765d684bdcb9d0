/*
 * Spins the object one degree about its own y axis every physics step.
 */
using UnityEngine;

public class Rotate : MonoBehaviour {
	public void Start () {
	}
	
	public void FixedUpdate () {
		transform.Rotate(0, 1, 0);
	}
}
