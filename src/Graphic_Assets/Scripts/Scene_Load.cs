/*
 * Activates the scene root chosen in PlayerPrefs and, while an unpurchased scene is being tried,
 * ends the trial once its total time reaches 120 seconds. Start reads the saved scene, trial times
 * and purchase flags once. Update compares the stored time plus the seconds since Start against
 * the limit each frame.
 */
using UnityEngine;

public class Scene_Load : MonoBehaviour {
	
	public Transform Scene_0;
	public Transform Scene_1;
	public Transform Scene_2;
	public Transform challenges_button;
	public Transform Walk_on;
	public Transform Walk_off;
	public Transform Joy_Center;
	public Transform challenges;
	private int scene_selected;
	private int Trial_Time_1;
	private int Trial_Time_2;
	private int Scene_Purchased_1;
	private int Scene_Purchased_2;
	private float scene_time;
	public void Start () {
		scene_selected = PlayerPrefs.GetInt("Scene");
		Trial_Time_1 = PlayerPrefs.GetInt("Scene_Try_Time_S1");
		Trial_Time_2 = PlayerPrefs.GetInt("Scene_Try_Time_S2");
		Scene_Purchased_1 = PlayerPrefs.GetInt("Scene_Purchased_S1");
		Scene_Purchased_2 = PlayerPrefs.GetInt("Scene_Purchased_S2");
		
		// For scenes 1 and 2 the challenge, walk and joystick objects are also hidden; any other
		// value shows Scene_0 and leaves those objects as they are.
		if(scene_selected==1)
		{
			Scene_0.gameObject.SetActive(false);
			Scene_1.gameObject.SetActive(true);
			Scene_2.gameObject.SetActive(false);
			challenges_button.gameObject.SetActive(false);
			Walk_on.gameObject.SetActive(false);
			Walk_off.gameObject.SetActive(false);
			Joy_Center.gameObject.SetActive(false);
			challenges.gameObject.SetActive(false);
		}
		else if(scene_selected==2)
		{
			Scene_0.gameObject.SetActive(false);
			Scene_1.gameObject.SetActive(false);
			Scene_2.gameObject.SetActive(true);
			challenges_button.gameObject.SetActive(false);
			Walk_on.gameObject.SetActive(false);
			Walk_off.gameObject.SetActive(false);
			Joy_Center.gameObject.SetActive(false);
			challenges.gameObject.SetActive(false);
		}
		else
		{
			Scene_0.gameObject.SetActive(true);
			Scene_1.gameObject.SetActive(false);
			Scene_2.gameObject.SetActive(false);
		}
			
		scene_time = Time.time;
		 
	}
	
	public void Update () {
		
		// Example: 90 stored seconds reaches the limit after 30 more; the trial is then marked
		// used, its time pinned at 120, the saved scene reset to 0 and level 7 loaded.
		if(scene_selected==1&&Scene_Purchased_1==0&&Trial_Time_1+(Time.time-scene_time)>=120)
		{
			PlayerPrefs.SetInt("Scene_Try_S1", 1);
			PlayerPrefs.SetInt("Scene_Try_Time_S1", 120);
			PlayerPrefs.SetInt("Scene", 0);
			Application.LoadLevel(7);
		}
			
		if(scene_selected==2&&Scene_Purchased_2==0&&Trial_Time_2+(Time.time-scene_time)>=120)
		{
			PlayerPrefs.SetInt("Scene_Try_S2", 1);
			PlayerPrefs.SetInt("Scene_Try_Time_S2", 120);
			PlayerPrefs.SetInt("Scene", 0);
			Application.LoadLevel(7);
		}
	}
}
