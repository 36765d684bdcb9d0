/*
 * Adds an on-screen button that opens scene 5. Start sizes its GUITexture by screen height and
 * deactivates it when the Challenge_Button preference is "Off". It then places the button 20 px
 * from the right edge at half the screen height. Update loads scene 5 on a new touch inside the
 * button or on the Challenges input button.
 */
using UnityEngine;

public class Challenges_button : MonoBehaviour {
	

	private string challenge_button="On";

	// Use this for initialization
	void Start () {
		Rect inset;
		// Heights over 900 get 200×60, heights from 701 to 900 get 170×50, and all others 135×45.
		if (Screen.height >900)
			{	
		
			int new_width=200;;
		 
		 
		inset=guiTexture.pixelInset;
		inset.width=new_width;
		guiTexture.pixelInset=inset;
		

		int new_height=60;
		inset=guiTexture.pixelInset;
		inset.height=new_height;
		guiTexture.pixelInset=inset;
		}
		else if(Screen.height >700 && Screen.height<=900)
		{
			int new_width=170;
		 
		 
		inset=guiTexture.pixelInset;
		inset.width=new_width;
		guiTexture.pixelInset=inset;
		

		int new_height=50;
		inset=guiTexture.pixelInset;
		inset.height=new_height;
		guiTexture.pixelInset=inset;
			
			
		}
		else
		{
				int new_width=135;
		 
		 
		inset=guiTexture.pixelInset;
		inset.width=new_width;
		guiTexture.pixelInset=inset;
		

		int new_height=45;
		inset=guiTexture.pixelInset;
		inset.height=new_height;
		guiTexture.pixelInset=inset;
			
			
		}
		
		challenge_button =PlayerPrefs.GetString("Challenge_Button");
		// A deactivated object gets no Update calls, so neither touch nor the Challenges input
		// opens scene 5 while this is off.
		if(challenge_button=="Off")gameObject.SetActive(false);
	
	    // The width must be set before this line because x depends on it: on a 1920 px screen with
	    // a width of 200, x is 1700.
	    float new_x =Screen.width - (guiTexture.pixelInset.width+20);
		inset=guiTexture.pixelInset;
		inset.x=new_x;
		guiTexture.pixelInset=inset;
		
		 float new_y =Screen.height*0.5f;
		inset=guiTexture.pixelInset;
		inset.y=new_y;
		guiTexture.pixelInset=inset;
		
		
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.touchCount >0){
			 for(int i=0;i<Input.touchCount;i++)
				{
				Touch touch=Input.GetTouch(i);
				// Only the Began phase is accepted, so a held touch loads the scene once rather
				// than every frame.
				if(touch.phase==TouchPhase.Began && guiTexture.HitTest(touch.position))
				{
				Application.LoadLevel(5);
				}
				
					
				}
				
			}
			
		if(Input.GetButtonDown("Challenges")) 
		{

		Application.LoadLevel(5);
		}
		
			
	}
}
