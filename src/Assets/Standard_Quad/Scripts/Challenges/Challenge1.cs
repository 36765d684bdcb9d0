/*
 * Runs one of five timed flying challenges, chosen by the Challenge_selected preference. Start
 * places and shows the rectangle and landing pad for that challenge and loads its best time.
 * FixedUpdate then calls the matching challenge method every physics step. Each method starts a
 * clock at takeoff and shows the time until the goal is met, then stores the result if it beats
 * the record. The check_once flags make each message and the final save happen once. Challenge 5
 * also counts roll loops through detectLoop and fails the run above a set height.
 */
using UnityEngine;

public class Challenge1 : MonoBehaviour {

public Transform landing_pad;
public Transform rectangle;
public Transform displaytext;
public Transform displaytime;
public Transform quads;

/// <summary>
/// start_time is set once at takeoff, current_time is the seconds since then, and end_time is the
/// result shown on completion.
/// </summary>
float start_time;
float current_time;
float end_time;

/// <summary>
/// One-shot guards: s for the clock start, p for the midway hint, e for completion and the record
/// save.
/// </summary>
bool check_once_s=false;
bool check_once_p=false;
bool check_once_e=false;


int challenge_sel;
float chall_Best_Time;

string new_record = string.Empty;

/// <summary>
/// Once true, the time label is no longer overwritten, so the final or failed text stays on screen;
/// current_time itself keeps counting.
/// </summary>
bool check_time_end;

int random_place;

bool ch_failed;

int loop_complete =0;
bool half_loop_cc;

/// <summary>
/// cc and cl are stage counters from 0 to 4 for a roll through rising z angles and falling z
/// angles.
/// </summary>
int cc;
bool half_loop_cl;

int cl;

/// <summary>
/// Time the roll last sat in a first-stage band. detectLoop uses it to drop a stalled rising-angle
/// count.
/// </summary>
float detectTime;

	// Use this for initialization
	void Start () {
new_record=string.Empty;
// Both props start hidden and only the branches below show the ones a challenge uses, so free
// flight (0) shows neither.
rectangle.renderer.enabled=false;
landing_pad.renderer.enabled=false;

challenge_sel=PlayerPrefs.GetInt("Challenge_selected");

if(challenge_sel==1)
{
chall_Best_Time=PlayerPrefs.GetFloat("Challenge_1_Best_time");

rectangle.transform.position=new Vector3(-13,5.66f,-5);
rectangle.transform.eulerAngles=new Vector3(270,90,0);
landing_pad.transform.position=new Vector3(-25,0.15f,-5); 
rectangle.renderer.enabled=true;

landing_pad.renderer.enabled=true;
displaytime.guiText.text= "0.00 Secs";

displaytext.guiText.text= 	"Climb and Fly North through yellow rectangle at around 18 ft.";
}
if(challenge_sel==2)
{
chall_Best_Time=PlayerPrefs.GetFloat("Challenge_2_Best_time");

landing_pad.transform.position=new Vector3(-23.73f,8.147f,5);

landing_pad.renderer.enabled=true;
displaytime.guiText.text= "0.00 Secs";

displaytext.guiText.text= 	"Climb and Fly North and Land on Yellow Quadpad in the Tower's opening";
}
if(challenge_sel==3)
{
chall_Best_Time=PlayerPrefs.GetFloat("Challenge_3_Best_time");

// Integer Random.Range excludes its upper bound, so this picks 1 to 10, one for each fixed pad
// position below.
random_place=Random.Range(1,11);
if(random_place==1)landing_pad.transform.position=new Vector3(-14.55f,9.25f,-25.2f);
if(random_place==2)landing_pad.transform.position=new Vector3(-38.50f,3.17f,-35.02f);
if(random_place==3)landing_pad.transform.position=new Vector3(32.5f,19.53f,-37.5f);
if(random_place==4)landing_pad.transform.position=new Vector3(60.5f,0.15f,-18);
if(random_place==5)landing_pad.transform.position=new Vector3(-24.5f,0.15f,30.5f);
if(random_place==6)landing_pad.transform.position=new Vector3(-23.7f,24.05f,8.5f);
if(random_place==7)landing_pad.transform.position=new Vector3(-6.4f,0.31f,-35);
if(random_place==8)landing_pad.transform.position=new Vector3(0,24.5f,-33);
if(random_place==9)landing_pad.transform.position=new Vector3(23,0.15f,-19.5f);
if(random_place==10)landing_pad.transform.position=new Vector3(-0.05f,0.15f,-32.4f);

landing_pad.renderer.enabled=true;
displaytime.guiText.text= "0.00 Secs";
displaytext.guiText.text= 	"Find the Quadpad in this Factory Complex and Land";
}

if(challenge_sel==4)//challenge_4
{
chall_Best_Time=PlayerPrefs.GetFloat("Challenge_4_Best_time");

rectangle.transform.position=new Vector3(-6.3f,13.9f,-29.5f);
landing_pad.transform.position=new Vector3(-6.3f,15.78f,-29.5f); 
rectangle.renderer.enabled=true;

landing_pad.renderer.enabled=true;
displaytime.guiText.text= "0.00 Secs";

displaytext.guiText.text= 	"Find and Fly through Yellow Rectangle";
}

if(challenge_sel==5)//challenge_5
{
chall_Best_Time=PlayerPrefs.GetFloat("Challenge_5_Best_time");

// Uses the same ten pad positions as challenge 3, so the pad is found after the loops.
random_place=Random.Range(1,11);
if(random_place==1)landing_pad.transform.position=new Vector3(-14.55f,9.25f,-25.2f);
if(random_place==2)landing_pad.transform.position=new Vector3(-38.50f,3.17f,-35.02f);
if(random_place==3)landing_pad.transform.position=new Vector3(32.5f,19.53f,-37.5f);
if(random_place==4)landing_pad.transform.position=new Vector3(60.5f,0.15f,-18);
if(random_place==5)landing_pad.transform.position=new Vector3(-24.5f,0.15f,30.5f);
if(random_place==6)landing_pad.transform.position=new Vector3(-23.7f,24.05f,8.5f);
if(random_place==7)landing_pad.transform.position=new Vector3(-6.4f,0.31f,-35);
if(random_place==8)landing_pad.transform.position=new Vector3(0,24.5f,-33);
if(random_place==9)landing_pad.transform.position=new Vector3(23,0.15f,-19.5f);
if(random_place==10)landing_pad.transform.position=new Vector3(-0.05f,0.15f,-32.4f);

landing_pad.renderer.enabled=true;
displaytime.guiText.text= "0.00 Secs";

displaytext.guiText.text= 	"Do 5 sideways loops staying below 100 ft. ";
}
	}
	
	/// <summary>
	/// Only the selected challenge's method runs. Any other value, such as 0, leaves the scene
	/// untimed.
	/// </summary>
	void FixedUpdate () {
	
if(challenge_sel==1)
{challenge_1();}

if(challenge_sel==2)
{challenge_2();}

if(challenge_sel==3)
{challenge_3();}

if(challenge_sel==4)
{challenge_4();}

if(challenge_sel==5)
{challenge_5();}
}

public void challenge_1()
{
// home is always true, so the landing test below only asks whether the pad reports the quad
// resting on it.
bool home=true;
// The clock starts on the first step with throttle above 0.05, not when the scene loads.
if(!check_once_s && quads.GetComponent<Quad_Dynamics_independent_propeller>().in_throttle >0.05f)
{
start_time=Time.time;		
check_once_s=true;


}

if(check_once_s)
{
current_time=Time.time-start_time;
}

if(!check_time_end)
displaytime.guiText.text= current_time.ToString("f2") + " secs";


// Passing the rectangle changes the hint once. Completion below still needs both the pass and the
// landing.
if((rectangle.GetComponent<Pass_through_Rect>().Pass_th_Coll==true) && check_once_p==false)
{
displaytext.guiText.text = "Land at yellow Quadpad ahead";
check_once_p=true;
}

if( rectangle.GetComponent<Pass_through_Rect>().Pass_th_Coll ==true && landing_pad.GetComponent<Landing_Rect>().coll_stay_check==home && check_once_e==false)
{
check_time_end=true;

// A stored best below 1 counts as no record, since unset PlayerPrefs floats read as 0. It is
// raised to 1500 so any finish wins: stored 0 and a 42.3 s finish saves 42.3.
if(chall_Best_Time<1) chall_Best_Time =1500;

if(current_time < chall_Best_Time)
{
new_record="New Record Time!! ";
PlayerPrefs.SetFloat("Challenge_1_Best_time",current_time);
}
 
displaytext.guiText.text = "Congrats.. Challenge Completed" ;
end_time  = current_time;
displaytime.guiText.text= new_record + end_time.ToString("f2") + " secs";

check_once_e=true;

}
}


public void challenge_2()
{
bool home=true;
if(!check_once_s && quads.GetComponent<Quad_Dynamics_independent_propeller>().in_throttle >0.05f)
{
start_time=Time.time;		
check_once_s=true;


}

if(check_once_s)
{
current_time=Time.time-start_time;
}




if(!check_time_end)
displaytime.guiText.text= current_time.ToString("f2") + " secs";


// This challenge needs only a landing on the pad in the tower.
if(landing_pad.GetComponent<Landing_Rect>().coll_stay_check==home && check_once_e==false)
{
check_time_end=true;

if(chall_Best_Time<1) chall_Best_Time =1500;

if(current_time < chall_Best_Time)
{
new_record="New Record Time!! ";
PlayerPrefs.SetFloat("Challenge_2_Best_time",current_time);
}
 
displaytext.guiText.text = "Congrats.. Challenge Completed" ;
end_time  = current_time;
displaytime.guiText.text= new_record + end_time.ToString("f2") + " secs";

check_once_e=true;

}
}


public void challenge_3()
{
bool home=true;

if(!check_once_s && quads.GetComponent<Quad_Dynamics_independent_propeller>().in_throttle >0.05f)
{
start_time=Time.time;		
check_once_s=true;


}

if(check_once_s)
{
current_time=Time.time-start_time;
}




if(!check_time_end)
displaytime.guiText.text= current_time.ToString("f2") + " secs";



if(landing_pad.GetComponent<Landing_Rect>().coll_stay_check==home && check_once_e==false)
{
check_time_end=true;

if(chall_Best_Time<1) chall_Best_Time =1500;

if(current_time < chall_Best_Time)
{
new_record="New Record Time!! ";
PlayerPrefs.SetFloat("Challenge_3_Best_time",current_time);
}
 
displaytext.guiText.text = "Congrats.. Challenge Completed" ;
end_time  = current_time;
displaytime.guiText.text= new_record + end_time.ToString("f2") + " secs";

check_once_e=true;

}
}


public void challenge_4()
{
bool home=true;

if(!check_once_s && quads.GetComponent<Quad_Dynamics_independent_propeller>().in_throttle >0.05f)
{
start_time=Time.time;		
check_once_s=true;


}

if(check_once_s)
{
current_time=Time.time-start_time;
}




if(!check_time_end)
displaytime.guiText.text= current_time.ToString("f2") + " secs";


if((rectangle.GetComponent<Pass_through_Rect>().Pass_th_Coll==true) && check_once_p==false)
{
displaytext.guiText.text = "Find and Land at Quadpad";
check_once_p=true;
}


if( rectangle.GetComponent<Pass_through_Rect>().Pass_th_Coll ==true && landing_pad.GetComponent<Landing_Rect>().coll_stay_check==home && check_once_e==false)
{
check_time_end=true;

if(chall_Best_Time<1) chall_Best_Time =1500;

if(current_time < chall_Best_Time)
{
new_record="New Record Time!! ";
PlayerPrefs.SetFloat("Challenge_4_Best_time",current_time);
}
 
displaytext.guiText.text = "Congrats.. Challenge Completed" ;
end_time  = current_time;
displaytime.guiText.text= new_record + end_time.ToString("f2") + " secs";

check_once_e=true;

}
}


public void challenge_5()
{
bool home=true;

if(!check_once_s && quads.GetComponent<Quad_Dynamics_independent_propeller>().in_throttle >0.05f)
{
start_time=Time.time;		
check_once_s=true;


}


if(check_once_s)
{
current_time=Time.time-start_time;
}



// The height limit and loop counting apply only until the run fails. After five loops, height no
// longer matters.
if(!ch_failed)
{
if(loop_complete <5)
detectLoop();

// Going above y 31 before the fifth loop fails the run. ch_failed then blocks completion, and
// check_time_end freezes the time label.
if(loop_complete <5)
if(quads.position.y >31)
{
displaytext.guiText.text = "Crossed Height 100 ft .. Challenge Failed" ;
ch_failed=true;
check_time_end=true;
}
}



if(!check_time_end)
displaytime.guiText.text= current_time.ToString("f2") + " secs";

if(loop_complete >=5 && check_once_p==false && ch_failed == false)
{
displaytext.guiText.text = "Find Quadpad and Land";
check_once_p=true;
}


// Finishing needs five loops, a landing on the pad and a run that has not failed.
if( landing_pad.GetComponent<Landing_Rect>().coll_stay_check==home && loop_complete >=5 && check_once_e==false && ch_failed ==false)
{
check_time_end=true;

if(chall_Best_Time<1) chall_Best_Time =1500;

if(current_time < chall_Best_Time)
{
new_record="New Record Time!! ";
PlayerPrefs.SetFloat("Challenge_5_Best_time",current_time);
}
 

displaytext.guiText.text = "Congrats.. Challenge Completed" ;
end_time  = current_time;
displaytime.guiText.text= new_record + end_time.ToString("f2") + " secs";

check_once_e=true;

}
}








/// <summary>
/// Counts sideways loops from the roll angle z. cc advances through the bands 90–160, 160–220,
/// 220–280 and 280–360 in order as z rises. cl advances through 220–270, 160–220, 90–160 and 40–90
/// as z falls. Example: z of 100, 180, 250 and 300 on successive steps gives cc of 1, 2, 3 and 4,
/// which counts one loop.
/// </summary>
public void detectLoop () 
{


if(quads.eulerAngles.z >90 && quads.eulerAngles.z <160)
{
cc=1;
detectTime =Time.time;

}

if(quads.eulerAngles.z >160 && quads.eulerAngles.z <220 && cc==1)
{
cc=2;
}


if(quads.eulerAngles.z >220 && quads.eulerAngles.z <280 && cc==2)
{
cc=3;
}


if(quads.eulerAngles.z >280 && quads.eulerAngles.z <360 && cc==3)
{
cc=4;
}
 

// The bands overlap between the two directions: z = 250 sets cl to 1 while cc moves from 2 to 3.
// Whichever counter reaches 4 first counts the loop, and both are cleared.
if(quads.eulerAngles.z <270 && quads.eulerAngles.z >220)
{
cl=1;
detectTime =Time.time;

}

if(quads.eulerAngles.z <220 && quads.eulerAngles.z >160 && cl==1)
{
cl=2;
}


if(quads.eulerAngles.z <160 && quads.eulerAngles.z >90 && cl==2)
{
cl=3;
}


if(quads.eulerAngles.z <90 && quads.eulerAngles.z >40 && cl==3)
{
cl=4;
}


// This check runs before the reset below, so reaching cc = 4 at z above 290 still counts before cc
// is cleared.
if(cc==4 || cl==4)
{
loop_complete++;
displaytext.guiText.text ="Loop "+ loop_complete + " Complete";
cc=0;
cl=0;


}

// Only cc is reset here: when z is over 290, or when more than a second has passed since the last
// first-stage entry and z is under 70. cl has no such timeout.
if((Time.time >detectTime+1 && quads.eulerAngles.z <70) || quads.eulerAngles.z >290)
{
cc=0;
}


}
}
