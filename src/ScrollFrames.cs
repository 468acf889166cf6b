/*
 * While this object is pressed and the InfoText slider is not out, horizontal dragging scrubs the
 * Plane object's sprite frames. The drag distance from the press point is reversed, doubled and
 * added to the frame shown at press time, then passed to SpriteFrames.ScrollFrames. A drag of more
 * than 5 frames fades the swipe message out for good, since only Start sets fadeMessageAlpha to 1.
 */
using UnityEngine;

public class ScrollFrames : MonoBehaviour {               
  public GameObject sprites;                           
  public GameObject imageSlider;                        
  public GameObject swipeMessage;                   
  public Vector2 touchPos       = Vector2.zero;     
  public Vector2 OffsetTouchPos = Vector2.zero;   
  public bool setTouchOffset            = false;      
  public int frameIndexPre             = 0;         
  public int sensitivity               = 0;          
  public float tempTouch       = 0.0f;  
  public int maxFrames                  = 0;         
  public int scrollTriggerAmount        = 0;    
  public int fadeMessageAlpha           = 0;    

  public void Start() 
  {
    sensitivity = 2;
    sprites = GameObject.Find("Plane");
    imageSlider = GameObject.Find("InfoText");
    swipeMessage = GameObject.Find("SwipeMessage");
    maxFrames = sprites.GetComponent<SpriteFrames>().maxFrames;
    fadeMessageAlpha = 1;
  }

  public void Update() 
  {
    if(CustomFunctions.IsPressed(this.gameObject) == true && imageSlider.GetComponent<Slider>().sliderIsOut == false)
    {
      touchPos = CustomFunctions.GetTouchLoc();    
      if(setTouchOffset == false)    
      {
        OffsetTouchPos = touchPos;      
        frameIndexPre = (int)sprites.GetComponent<SpriteFrames>().frameIndex; 
        setTouchOffset = true;           
      }

      tempTouch = -1 * (touchPos.x - OffsetTouchPos.x);
      tempTouch = tempTouch * sensitivity;   
      scrollTriggerAmount = (int)tempTouch;        
        
      // Example: press at x 1 on frame 10 and drag to x 0 gives +2, so frame 12; values beyond
      // ±maxFrames are wrapped once.
      tempTouch = tempTouch + frameIndexPre; 
      if(tempTouch > maxFrames) tempTouch -= maxFrames;  
      if(tempTouch < -maxFrames) tempTouch += maxFrames; 

      sprites.GetComponent<SpriteFrames>().ScrollFrames((int)tempTouch); 

      if(Mathf.Abs(scrollTriggerAmount) > 5) fadeMessageAlpha = 0;  

      CustomFunctions.Fade(swipeMessage, fadeMessageAlpha, 0.05f);
    }
    else setTouchOffset = false;            
  }
}
