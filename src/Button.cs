/*
 * Fades a language button in from transparent and tints it while held. On release it plays its
 * sound, stores its language on AppManager, sets a PlayerPrefs flag and starts loading the
 * "Manuel" scene.
 */
using UnityEngine;

public class Button : MonoBehaviour{
	
	public string language;
	
	public virtual void  Start (){
		
		float alph = 0;
		Color tempColor = this.GetComponent<Renderer>().material.color;
		tempColor.a = alph;
		this.GetComponent<Renderer>().material.color = tempColor;
		
	}
	
	public virtual void  Update (){
		// At speed 0.005 the alpha closes only 0.5% of the remaining gap each frame, so the
		// fade-in is slow.
		CustomFunctions.Fade(this.gameObject, 1, 0.005f);
		
		CustomFunctions.BlueHighlight(this.gameObject);
		
		if(CustomFunctions.IsPressedUp(this.gameObject))
		{
			
			this.GetComponent<AudioSource>().Play();
			GameObject.Find("AppManager").GetComponent<AppManager>().language = language;
			Resources.UnloadUnusedAssets();
			
			PlayerPrefs.SetInt("introScreenHUB", 1);
			
			Application.LoadLevelAsync("Manuel");
		}
	
	}
}
