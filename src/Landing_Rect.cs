/*
 * Sets land_coll once something has stayed in this trigger for more than one second. Leaving
 * restarts the timer but does not clear land_coll.
 */
using System;
using UnityEngine;

[System.Serializable]
public class Landing_Rect : MonoBehaviour {

private float landtime;
private bool land_coll = false;
public bool coll_stay_check = false;

public void Start () {

}

public void Update () {

}

// #
// FUNCTION FOR LANDING **********************************************
// #
public void OnTriggerStay (Collider other) {
        // Only the first stay callback after entering sets the one-second deadline. Later ones
        // just compare the time against it.
        if(coll_stay_check == false){
        landtime = Time.time+1;
        coll_stay_check = true;
        }
        if(Time.time <= landtime){
        }else{
        land_coll = true;
        }
}

// #
// RESET COLLIDER STATUS **********************************************
// #
public void OnTriggerExit (Collider other) {
        coll_stay_check = false;
}
}
