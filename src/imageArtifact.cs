/*
 * A thumbnail in the scrolling list. LoadCorrectImage picks its sprite from the artifact number
 * and planeNum. A touch handed in through buttonTouched opens the popup with this sprite, a
 * matching caption and a sound, unless the scroll was swiped. Checks are skipped while the popup
 * is showing.
 */
using UnityEngine;

[System.Serializable]
public class imageArtifact : MonoBehaviour{
	
	
	public Vector2 touchPos;
	public Vector3 touchPlacement;
	public bool touchActive;
	public GameObject scroll;
	public int planeNum;
	public bool testBool;
	public int tempArtifactNum;
	public string language;
	
	public GameObject popUpImage;
	public GameObject popUpImageText;
	
	public virtual void Start ()
	{
		scroll = GameObject.Find("Scroll");
		int currentPlane = GameObject.Find("AppManager").GetComponent<AppManager>().planeIndex;

		// The character at index 7 of the object's name becomes planeNum. Substring throws if the
		// name is shorter than eight characters, and int.Parse throws if that character is not a
		// digit.
		planeNum = int.Parse(this.gameObject.name.Substring(7, 1)); 
	
		language = GameObject.Find("AppManager").GetComponent<AppManager>().language;
		popUpImage = GameObject.Find("PopUpImage");
		popUpImageText = GameObject.Find("PopUpImageText");
	}
	
	public virtual void  buttonTouched ( Vector3 touchPlacement ){
		touchPos = touchPlacement;
		touchActive = true;
	}
	
	public virtual void  isImagedTouched (){
		
		// Because && binds tighter than ||, testBool forces the popup open regardless of swipe or
		// hit. Otherwise the popup opens only when the scroll was not swiped, touchActive is set
		// and the collider lies under touchPos.
		if(!scroll.GetComponent<Scroll>().swiped  || testBool)
		if(GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos) && touchActive ||  testBool)
		{
			
			popUpImage.SendMessage("FadeNewPic", this.gameObject.GetComponent<SpriteRenderer>().sprite);
			
			popUpImageText.GetComponent<SpriteRenderer>().sprite = Resources.Load("ClothingPara/"+language+"/InfoText/subItems"+tempArtifactNum+"/subItem"+planeNum, typeof(Sprite)) as Sprite;
			this.GetComponent<AudioSource>().Play();

		}
		
		// Moving touchPos to (-50,-50) after every check stops the same tap from matching again on
		// later frames, since touchActive stays set.
		touchPos = new Vector3(-50, -50, -50);
	}
	
	
	
	public virtual void  Update (){
		// Checks run only while the popup is hidden, so taps behind an open popup are ignored.
		if(!popUpImage.GetComponent<PopUpImage>().fadeActive)
		isImagedTouched();
	}
	
	public virtual void LoadCorrectImage (int artifactNum){
		tempArtifactNum = artifactNum;
		// This sprite path has no language segment, unlike the caption path. When Resources.Load
		// finds no sprite, the collider is disabled so the empty slot cannot be tapped.
		this.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("ClothingPara/subItems"+artifactNum+"/subItem"+planeNum, typeof(Sprite)) as Sprite;
		
		if(this.gameObject.GetComponent<SpriteRenderer>().sprite == null)
		this.gameObject.GetComponent<Collider2D>().enabled = false;
		else
		this.gameObject.GetComponent<Collider2D>().enabled = true;
			
	}
	
	
	
}
