/*
 * Toggles an about screen found by name. Pressing the gear sets showAbout, which fades the screen
 * in and enables its collider. Pressing the screen clears the flag, so the screen fades out and
 * its collider is disabled.
 */
using UnityEngine;

public class GearAbout : MonoBehaviour{
	
	public float originalWidth = 1920;
    public float originalHeight = 1080;
    private Vector3 scale;
	public GameObject aboutScreen;
	public int timer = 0;
	public bool showAbout;
	
	
	public virtual void  Start ()
	{
		aboutScreen = GameObject.Find("AboutScreen");
		float alph = 0;
		Color tempColor = aboutScreen.GetComponent<Renderer>().material.color;
			tempColor.a = alph;
			aboutScreen.GetComponent<Renderer>().material.color = tempColor;
		
	}

	public virtual void  Update (){
	
		CustomFunctions.BlueHighlight(this.gameObject);
		
		// The showAbout check stops another gear press from replaying the sound while the screen
		// is open.
		if(CustomFunctions.IsPressedUp(this.gameObject) && showAbout == false )
		{
			showAbout = true;
			this.GetComponent<AudioSource>().Play();
		}
		
		if(showAbout){
			CustomFunctions.Fade(aboutScreen, 1 , 0.05f);
			aboutScreen.GetComponent<Collider2D>().enabled = true;
			if(CustomFunctions.IsPressedUp(aboutScreen)){
				showAbout = false;
			}
		}
		else{
			CustomFunctions.Fade(aboutScreen, 0 , 0.05f);
			 aboutScreen.GetComponent<Collider2D>().enabled = false;
		}
			

	
	}
}
