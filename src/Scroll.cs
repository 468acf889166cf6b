/*
 * Scrolls a horizontal strip with one-finger drags while the InfoText slider is out. Update
 * records where a touch starts and drags the strip once the finger has moved more than 0.2 units
 * and no picture is open. On release it messages every picButton and coasts on decaying momentum,
 * or resets the swipe state. KeepScrollOnScreen runs every frame regardless, easing the strip
 * toward minScroll or maxScroll and hard-clamping it to hardLimitMin..hardLimitMax.
 */
using UnityEngine;

public class Scroll : MonoBehaviour {
  public bool setPos             = false;                  
  public Vector2 OffsetTouchPos    = Vector2.zero;          
  public Vector2 locationFirstTouch = Vector2.zero;          
  public bool startRecord        = false;                 
  public Vector3 startPos          = Vector3.zero;         
  public float swipeData        = 0.0f;                 
  public bool swiped             = false;                
  public Vector3 touchPos          = Vector3.zero; 
  public bool sentMessageToButton   = false;          
  public float minScroll        = 0.0f;
  public float maxScroll        = 0.0f;
  public Vector3 startPosTemp      = Vector3.zero; 
  public float distanceVolocity = 0.0f;        
  public float velocity         = 0.0f;       
  public float timerVolocity    = 0.0f;         
  public float momentum         = 0.0f;         
  public float frictionDampener = 0.0f;
  public bool setMomentum        = false;        
  public GameObject infoText;                    


  public float hardLimitMin = 0.0f;
  public float hardLimitMax = 0.0f;

  public void Start() 
  {
    frictionDampener = 7.5f;
    infoText = GameObject.Find("InfoText");
    sentMessageToButton = true;
  }

  public void SendNewMessage()
  {
    GameObject[] picButtons;
    picButtons = GameObject.FindGameObjectsWithTag("picButton");
    for (var i = 0; i < picButtons.Length; i++)
        picButtons[i].SendMessage("buttonTouched", startPos);

    // startPos stays parked at -50 on each axis until the next touch records a new start.
    startPos = new Vector3(-50.0f, -50.0f, -50.0f);
  }


  public void scrollMomentum()
  {
    // Velocity is drag distance over timerVolocity, the number of frames dragged below y -1,
    // captured once per release: 3 units over 10 frames gives momentum 0.3.
    distanceVolocity = touchPos.x - startPosTemp.x;       
    if(timerVolocity > 0.0f)                               
    {
      if(!setMomentum)                                    
      {
        velocity = distanceVolocity / timerVolocity;       
        momentum = velocity;                              
        setMomentum = true;                              
      }

      velocity = Mathf.Abs(velocity);                     
      // velocity is overwritten with a damping factor (1 - |v|) / 7.5, clamped to 0..1: from 0.3
      // it is about 0.093, so momentum drops to about 0.272, and later frames use about 0.12. A
      // velocity above 1 clamps to 0, and no decay happens that frame.
      velocity = (1 - velocity) / frictionDampener;  
      velocity = Mathf.Clamp(velocity, 0.0f, 1.0f);       
      momentum += (0 - momentum) * velocity;              
 
      Vector3 pos = transform.position;
      pos.x += momentum;                    
      transform.position = pos;
    }
  }

  public void scrollMovement()
  {
    var swipeThreshold = 0.2f;

    swipeData = touchPos.x - startPos.x; 
    swipeData = Mathf.Abs(swipeData);

    if(swipeData > swipeThreshold || swiped == true)
    {
      if(infoText.GetComponent<Slider>().pictureIsOpenName == "none")
      {
        swiped = true;

        // setPos captures finger and strip positions once per swipe, so the strip follows the
        // finger's displacement instead of jumping under it.
        if(setPos == true)
        {
          OffsetTouchPos = startPos;
          locationFirstTouch = transform.position;
          setPos = false;
        }

        // Only touches at y -1 or lower move the strip and count frames.
        if(touchPos.y <= -1.0f)
        {
          Vector3 pos = transform.position;
          pos.x = touchPos.x - OffsetTouchPos.x + locationFirstTouch.x;
          transform.position = pos;
          timerVolocity += 1;
        }
      }
    }
  }

  public void KeepScrollOnScreen()
  {
    // Below maxScroll the strip eases toward it, above minScroll toward minScroll, each at rate
    // 0.02; it rests only where maxScroll ≤ x ≤ minScroll.
    var willScrollRight = transform.position.x < maxScroll;
    if(willScrollRight)
    {  
      Vector3 rightPos = transform.position;
      rightPos.x = CustomFunctions.LerpEase(transform.position.x, maxScroll, 2 * 0.01f);
      transform.position = rightPos;
    }

    var willScrollLeft = transform.position.x > minScroll;
    if(willScrollLeft)
    {
      Vector3 leftPos = transform.position;
      leftPos.x = CustomFunctions.LerpEase(transform.position.x, minScroll, 2 * 0.01f);
      transform.position = leftPos;
    }

    Vector3 clampedPos = transform.position;
    clampedPos.x = Mathf.Clamp(transform.position.x, hardLimitMin, hardLimitMax);
    transform.position = clampedPos;
  }

  public void Update() 
  {
    if(infoText.GetComponent<Slider>().sliderIsOut == true)
    {
      // Any other touch count, including zero, is treated as a release.
      if(Input.touchCount == 1)    
      {
        sentMessageToButton = false;              
        touchPos = CustomFunctions.GetTouchLoc();  

        if(startRecord == true)  
        {
          startPos = touchPos;
          startPosTemp = startPos;      
          timerVolocity = 0;               
          momentum = 0.0f;               
          distanceVolocity = 0.0f;         
          setMomentum = false;    
          startRecord = false;     
        }

        scrollMovement();                
      }
      else                                
      {
        // After a swipe the else branch clears swiped, so this branch runs from the next frame
        // too: picButtons then receive the parked -50 position and momentum coasts.
        if(!swiped)                      
        {
          if(!sentMessageToButton)            
          {
            SendNewMessage();                 
            sentMessageToButton = true;     
          }

          swipeData = 0.0f;                  
          startRecord = true;       
          setPos = true;            
          scrollMomentum();         
        }
        else                        
        {
          swiped = false;   
          startRecord = true;     
          setPos = true;  
          swipeData = 0.0f;    
          startPos = new Vector3(-50.0f, -50.0f, -50.0f); 
        }
      }
    }
    KeepScrollOnScreen();        
  }
}
