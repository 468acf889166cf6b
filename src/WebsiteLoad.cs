/*
 * Fades a link button in and tints it while held. On release it plays its sound and opens
 * websiteToLoad with Application.OpenURL.
 */
using UnityEngine;

public class WebsiteLoad : MonoBehaviour{
	
	public string websiteToLoad;
	
	public virtual void  Start (){
	
		float alph = 0;
		Color tempColor = this.GetComponent<Renderer>().material.color;
		tempColor.a = alph;
		this.GetComponent<Renderer>().material.color = tempColor;	
	}
	
	public virtual void  Update (){
		CustomFunctions.Fade(this.gameObject, 1, 0.005f);
		
		CustomFunctions.BlueHighlight(this.gameObject);
		
		if(CustomFunctions.IsPressedUp(this.gameObject))
		{
			this.GetComponent<AudioSource>().Play();
			Application.OpenURL(websiteToLoad);
		}
		
	}
}
