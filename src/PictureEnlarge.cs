/*
 * A scroll thumbnail that toggles, when tapped, between its place in the scroll and an enlarged
 * view. Update handles a tap first, then eases position, rotation and scale toward the current
 * target. The Slider on InfoText holds pictureIsOpenName, which all these pictures share; taps
 * count only on the picture named there, or on any picture while it is "none". timer counts frames
 * up to 5 and taps are accepted only at 5, which gives a short pause after every toggle.
 */
using System;
using UnityEngine;

[System.Serializable]
public class PictureEnlarge : MonoBehaviour {
	
	public float originalWidth = 1920f;
    public float originalHeight = 1080f;
    private Vector3 scale;
	public Vector3 wp;
	public string currentPlane;
	public Vector2 touchPos;
	
	public float orgRot;
	public float orgScale;
	public int orgSortingOrder;
	
	public Vector2 largePos;
	public float largeRot;
	public float largeScale;
	
	public bool enlarge;
	public float timer;
	
	public string picNumber;
	
	public float orginalXPosition;
	public float orginalYOffset;
	
	public int disableOtherButtonTimer;
	
	public Vector3 touchPlacement;
	
	public bool touchActive;
	
	public GameObject scroll;
	public GameObject infoText;
	
	public string language;
	
	public virtual void Main()
	{
		
	}
	
	public virtual void Start()
	{
		language = (GameObject.Find("AppManager").GetComponent(typeof(AppManager)) as AppManager).language;
		orginalXPosition = transform.position.x;
		orginalYOffset = -0.4f;
		orgRot = transform.localEulerAngles.z;
		orgScale = transform.localScale.x;
		orgSortingOrder =  this.gameObject.GetComponent<Renderer>().sortingOrder;
		
		float valY = 0;
		
		float aspect;
		
		aspect = GameObject.Find("Main Camera").GetComponent<Camera>().aspect;
		
		// For aspects of 1.333333 or more the enlarged picture sits higher: aspect 1.777 gives
		// (1.777 - 1.333333) * 1.75 = 0.776.
		if(!(aspect < 1.333333f))
			{
				aspect -=1.333333f;
				aspect *= 1.75f;
				valY = Mathf.Abs(aspect);
			}
		
		largePos = new Vector2(0,valY);
		largeRot = 0;
		largeScale = 1.88f;
		
		// Starting above 50 keeps the release countdown in Update idle until a close sets it to 0.
		disableOtherButtonTimer = 60;
		
		scroll = GameObject.Find("Scroll");
		infoText = GameObject.Find("InfoText");
		
		// Keeps the enlarged angle on the same side of 360 as the original: an original of 350
		// targets 359.99 rather than 0.
		if(orgRot > 180) largeRot = 359.99f;
		
		currentPlane = (string)(GameObject.Find("AppManager").GetComponent(typeof(AppManager)) as AppManager).planeList[(GameObject.Find("AppManager").GetComponent(typeof(AppManager)) as AppManager).planeIndex];
		
		// The eighth character of the object name picks the image; a name shorter than eight
		// characters throws here.
		picNumber = this.gameObject.name.Substring(7,1);
		(this.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = Resources.Load("MultiMedia/"+language+"/"+currentPlane+"/ScrollImages/"+"Image"+picNumber,typeof(Sprite)) as Sprite;
		
	}
	
	/// <summary>
	/// Stores a touch point only once the five-frame pause is over, dropping z because touchPos is
	/// a Vector2; otherwise it discards the stored point.
	/// </summary>
	public virtual void buttonTouched (Vector3 touchPlacement)
	{
		if(timer == 5)
		{
			touchPos = touchPlacement;
			touchActive = true;
		}
		else
		{
			touchPos = new Vector3(-50,-50,-50);
		}

	}
	
	/// <summary>
	/// A tap counts only when the scroll was not swiped, the pause is over, the collider at the
	/// touch point is this one, a touch is pending and the shared name allows this picture.
	/// </summary>
	public virtual void isImagedTouched ()
	{
		if((scroll.GetComponent(typeof(Scroll)) as Scroll).swiped == false)
		{
		if(timer == 5)
			{
				if(GetComponent<Collider2D>() == Physics2D.OverlapPoint (touchPos) && touchActive)
					{
						if((infoText.GetComponent(typeof(Slider)) as Slider).pictureIsOpenName == "none" ||(infoText.GetComponent(typeof(Slider)) as Slider).pictureIsOpenName == this.gameObject.name)
						{
							// Opening shows the close button, slides in NextBar and claims
							// pictureIsOpenName. Closing hides both but keeps the claim until the
							// countdown in Update releases it 50 frames later.
							if(enlarge == false)
								{
									enlarge = true;
									
									(GameObject.Find("closeButton").GetComponent(typeof(ClosePictureButton)) as ClosePictureButton).alpha = 1;
						
									GameObject.Find("NextBar").SendMessage("SlideInNext");
						
									(infoText.GetComponent(typeof(Slider)) as Slider).pictureIsOpenName = this.gameObject.name;
								}
							else
								{
									enlarge = false;
									(GameObject.Find("closeButton").GetComponent(typeof(ClosePictureButton)) as ClosePictureButton).alpha = 0;
									GameObject.Find("NextBar").SendMessage("SlideOutNext");
									disableOtherButtonTimer = 0;
								}
								
						
							// Restarts the pause and consumes the touch, so one tap toggles only
							// once.
							timer = 0;
							
							touchActive = false;
							
							GetComponent<AudioSource>().Play();
						}
					}
			}
		else
			{
				touchPos = new Vector3(-50,-50,-50);
			}
		}
		else
		{
				touchPos = new Vector3(-50,-50,-50);
		}
	}
	
	public virtual void scaleImage ()
	{
		// Both branches advance timer, so the pause after a toggle lasts five calls.
		if(enlarge)
			{
				transform.position = CustomFunctions.LerpEaseVector(transform.position, largePos, 0.1f);
				transform.localEulerAngles = CustomFunctions.LerpEaseVector(transform.localEulerAngles, new Vector3(0,0,largeRot), 0.1f);
				transform.localScale = CustomFunctions.LerpEaseVector(transform.localScale, new Vector3(largeScale, largeScale, 0), 0.1f);
				
				if(timer < 5) timer += 1;	
				// A sorting order of 5 draws the enlarged picture over the others.
				this.gameObject.GetComponent<Renderer>().sortingOrder = 5;
			}
		else
			{
				Vector2 tempPos;
				// The return target follows the scroll's x and sits 0.4 below InfoText, so a
				// closing picture lands where the scroll now is.
				tempPos = new Vector2(orginalXPosition + scroll.transform.position.x, infoText.transform.position.y + orginalYOffset);
				
				transform.position = CustomFunctions.LerpEaseVector(transform.position, tempPos, 0.1f);
				
				transform.localEulerAngles = CustomFunctions.LerpEaseVector(transform.localEulerAngles, new Vector3(0,0,orgRot), 0.1f);
				transform.localScale = CustomFunctions.LerpEaseVector(transform.localScale, new Vector3(orgScale, orgScale, 0), 0.1f);
				
				if(timer < 5) timer += 1;
				
				// The original sorting order comes back once the scale drops below twice orgScale;
				// with an orgScale of 0.9, that is below 1.8.
				if((orgScale/transform.localScale.x) > 0.5f) 
					{
						this.gameObject.GetComponent<Renderer>().sortingOrder = orgSortingOrder;	
					}
			}
	}
	
	public virtual void Update ()
	{
		isImagedTouched();
		scaleImage();
		
		if((infoText.GetComponent(typeof(Slider)) as Slider).pictureIsOpenName != "none" || (infoText.GetComponent(typeof(Slider)) as Slider).pictureIsOpenName != this.gameObject.name)
			touchPos = new Vector3(-50,-50,-50);
		
		// Counts up from 0 after a close; at 50 it releases the shared name if this picture still
		// holds it.
		if(disableOtherButtonTimer < 50)
			{
				disableOtherButtonTimer++;
				if(disableOtherButtonTimer == 50 && (infoText.GetComponent(typeof(Slider)) as Slider).pictureIsOpenName == this.gameObject.name)(infoText.GetComponent(typeof(Slider)) as Slider).pictureIsOpenName = "none";
			}
			
		// Whenever the Slider reports sliderIsOut as false, every picture is forced closed and the
		// shared name is cleared.
		if((infoText.GetComponent(typeof(Slider)) as Slider).sliderIsOut == false)
			{
				enlarge = false;
				(infoText.GetComponent(typeof(Slider)) as Slider).pictureIsOpenName = "none";
			}
	}
}
