/*
 * Steps through three info frames (num 0, 1, 2) for the plane index and language held on
 * AppManager. Each press swaps in that frame's sprite and voice clip, and reaching the last frame
 * tells NextBar to slide out.
 */
using UnityEngine;

public class ClickThrough : MonoBehaviour{
	
	public int num = 0;
	
	public virtual void  Start ()
	{
		LoadFrame();
	}

	public virtual void  Update (){
	
		// The num < 2 check ignores presses once the third frame shows.
		if(CustomFunctions.IsPressedUp(this.gameObject) && num < 2)
		{
			num = num + 1;
			
			if(num == 2){
				GameObject.Find("NextBar").SendMessage("SlideOutNext");
			}
			LoadFrame();
			
			
			
		}
		
	}
	
	public virtual void LoadFrame (){
			int planeIndex = GameObject.Find("AppManager").GetComponent<AppManager>().planeIndex;
			string lang = GameObject.Find("AppManager").GetComponent<AppManager>().language;
			
			// The path is built from language, plane index and num; for example, plane 3 at frame
			// 1 loads ".../plane3/info1".
			this.GetComponent<SpriteRenderer>().sprite = Resources.Load("EnemyPlaneClickThrough/"+lang+"/plane"+planeIndex+"/info"+num, typeof(Sprite)) as Sprite;
			
			this.GetComponent<AudioSource>().Stop();
			this.GetComponent<AudioSource>().clip = Resources.Load("EnemyPlaneClickThrough/"+lang+"/plane"+planeIndex+"/Audio/voice"+num) as AudioClip;	
			this.GetComponent<AudioSource>().Play();
	}
	
	
}
