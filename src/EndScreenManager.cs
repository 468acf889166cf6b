/*
 * On a press it plays a sound, sends Move to the first screen and activates the second screen. It
 * then disables its own collider so it triggers only once.
 */
using UnityEngine;

public class EndScreenManager : MonoBehaviour{
	
	public GameObject firstScreen;
	public GameObject secondScreen;
	
	public virtual void  Start (){}
	public virtual void  Update (){
		
		if(CustomFunctions.IsPressedUp(this.gameObject))
		{
			this.GetComponent<AudioSource>().Play();
			firstScreen.SendMessage("Move");
			
			secondScreen.SetActive(true);
			
			this.GetComponent<Collider2D>().enabled = false;
		}
		
	}
}
