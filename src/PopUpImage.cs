/*
 * Full-screen viewer for a tapped picture. FadeNewPic sets the sprite, resets position and scale
 * and sets fadeActive. While fadeActive is set, this image, the black backdrop and the caption
 * fade toward full alpha, Scroll is disabled and NextBar slides in. moveImage and scaleImage run
 * every frame: one finger drags the image, and two fingers pinch-scale it between its start scale
 * and five times that.
 */
using UnityEngine;

[System.Serializable]
public class PopUpImage : MonoBehaviour{
	
	public bool fadeActive;
	public bool fadeUp;
	public Sprite tempImage;
	public float targetAlpha;
	public float targetAlphaBlack;
	public GameObject popUpImageText;
	public GameObject black;
	public GameObject scroll;
	
	//drag drop stuff
	public bool setScale;
	public bool setPos;
	public float orgScale;
	public Vector2 OffsetTouchPos;
	public Vector2 locationFirstTouch;
	public float initDistance;
	public float distance;
	public int maxScale;
	public float minScale;
	public Vector2 startPos;
	public float startScale;
	public Vector2 tempPosFromScaleDown;
	public bool setScaleDownOffset;
	public bool tempTest;
	public Vector2 setPosOffset;
	public float tOffset;
	public float tempPrint;
	public float distanceLast;
	public float distanceLast2;
	public float distanceLast3;
	public bool tooBig;
	public bool tooSmall;
	
	public virtual void  Start (){
		black = GameObject.Find("black");
		popUpImageText = GameObject.Find("PopUpImageText");
		scroll = GameObject.Find("Scroll");
		
		Color tempColor = black.GetComponent<Renderer>().material.color;
			tempColor.a = 0;
			black.GetComponent<Renderer>().material.color = tempColor;
			
		
		// minScale equals the placed scale, and maxScale is five times that truncated to an int;
		// for example, a start scale of 0.7 gives a maximum of 3.
		startPos = new Vector2(this.transform.position.x, this.transform.position.y);
		startScale = this.transform.localScale.x;
		minScale = startScale;
		maxScale = (int)(minScale*5);
		setScaleDownOffset = true;
		// This scale of 2 lasts only until FadeNewPic calls resetPos.
		this.transform.localScale = new Vector3(2, 2, 2);
	}
	
	public virtual void  Update (){
		// The collider is enabled only while the image is shown, so OverlapPoint cannot find it
		// otherwise.
		this.gameObject.GetComponent<Collider2D>().enabled = fadeActive;
		
		// targetAlpha is updated after these calls, so a change in fadeActive takes effect on the
		// next frame's fade.
		CustomFunctions.Fade(this.gameObject, targetAlpha, 0.05f);
		CustomFunctions.Fade(black, targetAlpha, 0.05f);
		CustomFunctions.Fade(popUpImageText, targetAlpha, 0.05f);
		
		scroll.GetComponent<Scroll>().enabled = !(fadeActive);
		
		if(fadeActive){
		targetAlpha = 1;
		// SlideInNext or SlideOutNext is sent to NextBar every frame, not only when fadeActive
		// changes.
		GameObject.Find("NextBar").SendMessage("SlideInNext");
		}
		else{
		targetAlpha = 0;
		GameObject.Find("NextBar").SendMessage("SlideOutNext");
		}
		
		moveImage();
		scaleImage();

	}
	
	public virtual void  FadeNewPic ( Sprite spriteImage  ){
		this.gameObject.GetComponent<SpriteRenderer>().sprite = spriteImage;
		resetPos();
		fadeActive = true;
	}
	
	public virtual void  resetPos (){
		// Zeroing alpha makes each new picture fade in from transparent.
		Color tempColor = this.GetComponent<Renderer>().material.color;
		tempColor.a = 0;
		this.GetComponent<Renderer>().material.color = tempColor;
		this.transform.position = startPos;
		this.transform.localScale = new Vector3(startScale, startScale, startScale);
	}
	
	public virtual void moveImage (){
		if(Input.touchCount == 1)
		{
			// setPos is set on any frame without exactly one touch, so the first one-finger frame
			// records the finger and image positions. Later frames move the image by the finger's
			// displacement; for example, a finger moving from (1,0) to (3,1) moves an image at
			// (0,0) to (2,1).
			if(setPos){
				OffsetTouchPos = CustomFunctions.GetTouchLoc();
				locationFirstTouch = this.transform.position;
				setPos = false;
			}
			
			this.transform.position = CustomFunctions.GetTouchLoc() - OffsetTouchPos + locationFirstTouch;
			
			// The allowed range widens by 4 units per unit of scale; at scale 1, x is kept within
			// -9..9.
			float tempPosX = Mathf.Clamp(this.transform.position.x, -5 - this.transform.localScale.x*4, 5 + this.transform.localScale.x*4);
			Vector3 tempPos = this.transform.position;
			tempPos.x = tempPosX;
			this.transform.position = tempPos;
			
			float tempPosY = Mathf.Clamp(this.transform.position.y, -5  - this.transform.localScale.y*4, 5 + this.transform.localScale.y*4);
			tempPos = this.transform.position;
			tempPos.y = tempPosY;
			this.transform.position = tempPos;
		}
		else
		setPos = true;
	}
	
	public virtual void scaleImage (){
		if(Input.touchCount >= 2)
		{
			Vector3 ScreenTouch1 = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
			Vector2 Touch1 = new Vector2(ScreenTouch1.x, ScreenTouch1.y);
			Vector3 ScreenTouch2 = Camera.main.ScreenToWorldPoint(Input.GetTouch(1).position);
			Vector2 Touch2 = new Vector2(ScreenTouch2.x, ScreenTouch2.y);
		
			distance = Vector2.Distance(Touch1, Touch2);
			
			// The first two-finger frame stores the current scale and the finger spacing. Scale
			// then grows one unit per world unit the fingers spread; for example, orgScale 1 with
			// spacing going from 2 to 3 gives scale 2.
			if(setScale){
			orgScale = this.transform.localScale.x;
			initDistance = distance;
			setScale = false;
			}
			
			distance = distance - initDistance;
			
			this.transform.localScale = new Vector3(distance + orgScale, distance + orgScale, distance + orgScale);
			
			// Only x is clamped to minScale..maxScale, then copied to y and z to keep the scale
			// uniform.
			float tempScaleX = Mathf.Clamp(this.transform.localScale.x, minScale, maxScale);
			Vector3 tempScale = this.transform.localScale;
			tempScale.x = tempScaleX;
			this.transform.localScale = tempScale;
			
			this.transform.localScale = new Vector3(this.transform.localScale.x, this.transform.localScale.x, this.transform.localScale.x);
			
			// If the pinch keeps pushing past a clamped limit, setScale rebaselines on the next
			// frame, so reversing direction responds at once instead of first working back through
			// the overshoot.
			if(this.transform.localScale.x == minScale && !(distance >= distanceLast)){
			setScale = true;
			}
			
			if(this.transform.localScale.x == maxScale && !(distance <= distanceLast)){
			setScale = true;
			}

			
			// While shrinking, the image is lerped from where shrinking began toward startPos. For
			// example, with minScale 1 and shrinking starting at scale 2, tOffset is 0.5; at scale
			// 1.5, t = 3 × (1 − 0.5 / 0.667) = 0.75, and by scale 1.2 t exceeds 1 and Vector2.Lerp
			// clamps it, so the image is centred before reaching the minimum.
			if(distance >= distanceLast){
			setScaleDownOffset = true;
			}
			else{
				if(setScaleDownOffset){
					tOffset = minScale/this.transform.localScale.x;
					setPosOffset = this.transform.position;
					setScaleDownOffset = false;
				}
				
				
				this.transform.position = Vector2.Lerp(setPosOffset, startPos, 3*(1 - tOffset/(minScale/this.transform.localScale.x)));
			}
							
			// This keeps the previous frame's spread, which the branches above compare against to
			// tell growing from shrinking.
			distanceLast = distance;

		}
		else
		setScale = true;
	}
}
