/*
 * Shows a 35-frame turntable of the plane selected in AppManager, with narration audio, a
 * localized title and two pop-up info buttons. goalArray holds three stop frames. When direction
 * is "right" or "left", Update moves goalIndex one step per move and advances frameIndex every
 * other frame with wraparound. atGoalFrame spawns that goal's pop-ups on reaching the frame and
 * clears direction to stop. ScrollFrames sets a frame directly for drags.
 */
using UnityEngine;
using System;
using UnityScript.Lang;

public class SpriteFrames : MonoBehaviour {
  public float originalWidth = 1920;
  public float originalHeight = 1080;                   
                   	 
  private Vector3 scale;                   

  public string currentPlane;        
  public int frameIndexInt;          
  public float frameIndex;       
  public float goalIndex;           
  public int maxFrames;       
  public UnityScript.Lang.Array goalArray = new UnityScript.Lang.Array(); 
  public string direction;            
  public bool setGoal;         
  public string language;     
  public GameObject PopUpInfoButton1; 
  public GameObject PopUpInfoButton2; 
  public GameObject slider; 
  public float alpha = 1.0f;

  /// <summary>
  /// Pop-up positions indexed [planeIndex, goal], eight planes by three goals, so planeIndex
  /// outside 0..7 throws IndexOutOfRangeException.
  /// </summary>
  public Vector3[,] infoButtonPlane1; 
  public Vector3[,] infoButtonPlane2; 
  public int planeIndex;

  public void Start() 
  {
    infoButtonPlane1 = new Vector3[8, 3];
    infoButtonPlane1[0 ,0] = new Vector3(-1.5f, -0.7f, 0);             
    infoButtonPlane1[0 ,1] = new Vector3(0.73f, 0.13f, 0);               
    infoButtonPlane1[0 ,2] = new Vector3(0.04f, -0.11f, 0);              

    infoButtonPlane1[1 ,0] = new Vector3(0.27f, 0.75f, 0);          
    infoButtonPlane1[1 ,1] = new Vector3(-3.65f, -0.71f, 0);             
    infoButtonPlane1[1 ,2] = new Vector3(-6.30f, -0.30f, 0);            

    infoButtonPlane1[2 ,0] = new Vector3(-1.26f, 1.39f, 0);             
    infoButtonPlane1[2 ,1] = new Vector3(5.39f, -0.86f, 0);            
    infoButtonPlane1[2 ,2] = new Vector3(-0.28f, 1.00f, 0);            
                
    infoButtonPlane1[3 ,0] = new Vector3(-0.60f, -0.90f, 0);
    infoButtonPlane1[3 ,1] = new Vector3(0.09f, -0.87f, 0);
    infoButtonPlane1[3 ,2] = new Vector3(1.41f, 0.00f, 0);

    infoButtonPlane1[4 ,0] = new Vector3(-0.60f, -0.90f, 0);             
    infoButtonPlane1[4 ,1] = new Vector3(0.45f, -0.57f, 0);              
    infoButtonPlane1[4 ,2] = new Vector3(2.40f, 0.40f, 0);               

    infoButtonPlane1[5 ,0] = new Vector3(3.00f, 1.25f, 0);               
    infoButtonPlane1[5 ,1] = new Vector3(0.09f, -0.87f, 0);              
    infoButtonPlane1[5 ,2] = new Vector3(1.41f, 0.00f, 0);                

    infoButtonPlane1[6 ,0] = new Vector3(-0.80f, 1.55f, 0);              
    infoButtonPlane1[6 ,1] = new Vector3(-0.60f, 0.80f, 0);              
    infoButtonPlane1[6 ,2] = new Vector3(0.67f, 1.40f, 0);               

    infoButtonPlane1[7 ,0] = new Vector3(-3.15f, 0.15f, 0);              
    infoButtonPlane1[7 ,1] = new Vector3(0.00f, 2.40f, 0);               
    infoButtonPlane1[7 ,2] = new Vector3(1.35f, 1.80f, 0);               

    infoButtonPlane2 = new Vector3[8, 3];
    infoButtonPlane2[0 ,0] = new Vector3(1.30f, -0.80f, 0);              
    infoButtonPlane2[0 ,1] = new Vector3(-2.50f, 0.37f, 0);              
    infoButtonPlane2[0 ,2] = new Vector3(1.75f, 0.73f, 0);               

    infoButtonPlane2[1 ,0] = new Vector3(3.50f, 1.45f, 0);               
    infoButtonPlane2[1 ,1] = new Vector3(0.30f, -0.16f, 0);              
    infoButtonPlane2[1 ,2] = new Vector3(0.42f, 0.58f, 0);               

    infoButtonPlane2[2 ,0] = new Vector3(4.60f, 1.85f, 0);               
    infoButtonPlane2[2 ,1] = new Vector3(-3+0.27f, -0.26f+0.17f, 0);
    infoButtonPlane2[2 ,2] = new Vector3(-1.9f+0.39f, -0.25f+0.17f, 0);


    infoButtonPlane2[3 ,0] = new Vector3(4.60f, 1.85f, 0);
    infoButtonPlane2[3 ,1] = new Vector3(-2.8f, -0.1f, 0);
    infoButtonPlane2[3 ,2] = new Vector3(-1.6f, -0.2f, 0);

    infoButtonPlane2[4 ,0] = new Vector3(0.00f, 1.00f, 0);               
    infoButtonPlane2[4 ,1] = new Vector3(3.80f, 0.00f, 0);               
    infoButtonPlane2[4 ,2] = new Vector3(1.15f, -0.80f, 0);              

    infoButtonPlane2[5 ,0] = new Vector3(0.15f, 0.22f, 0);              
    infoButtonPlane2[5 ,1] = new Vector3(-2.16f, 0.75f, 0);             
    infoButtonPlane2[5 ,2] = new Vector3(-1.18f, -0.57f, 0);             

    infoButtonPlane2[6 ,0] = new Vector3(0.00f, 1.00f, 0);              
    infoButtonPlane2[6 ,1] = new Vector3(2.85f, -0.35f, 0);              
    infoButtonPlane2[6 ,2] = new Vector3(-2.68f, -1.15f, 0);             

    infoButtonPlane2[7 ,0] = new Vector3(-0.10f, 2.52f, 0);             
    infoButtonPlane2[7 ,1] = new Vector3(-2.05f, 1.23f, 0);               
    infoButtonPlane2[7 ,2] = new Vector3(2.70f, 1.00f, 0);  


  
    maxFrames = 35;   
    // Setting length gives the UnityScript Array three slots before they are assigned below.
    goalArray.length = 3;    
    currentPlane = (string)GameObject.Find("AppManager").GetComponent<AppManager>().planeList[GameObject.Find("AppManager").GetComponent<AppManager>().planeIndex];  
    planeIndex = GameObject.Find("AppManager").GetComponent<AppManager>().planeIndex;
    language = GameObject.Find("AppManager").GetComponent<AppManager>().language;
    GetComponent<AudioSource>().clip = Resources.Load("MultiMedia/" + language + "/Audio/audio" + currentPlane) as AudioClip;  
    GetComponent<AudioSource>().Play();    
    // goalIndex is still 0 here, so the first goal's pop-ups appear at start; language and
    // planeIndex must already be read above.
    SpawnPopUp(); 

    slider = GameObject.Find("InfoText");

    goalArray[0] = 33;             
    goalArray[1] = 10;             
    goalArray[2] = 20;   
    goalIndex = 0; 
    // setGoal true makes the next move advance goalIndex before stepping frames.
    setGoal = true;    
    // Starting on goalArray[0], frame 33, matches the pop-ups just spawned.
    frameIndex = Convert.ToSingle(goalArray[0]);              

    GameObject.Find("title").GetComponent<SpriteRenderer>().sprite = Resources.Load("MultiMedia/" + language + "/" + currentPlane + "/" + currentPlane, typeof(Sprite)) as Sprite;
  
    // Asks the NextBar object to run SlideOutNext.
    GameObject.Find("NextBar").SendMessage("SlideOutNext");

    // Each frame path is loaded and assigned in turn, and the next line replaces it with the start
    // frame.
    for(var i = 0; i < maxFrames; i++)     
      GetComponent<SpriteRenderer>().sprite = Resources.Load("MultiMedia/" + currentPlane + "/PlaneFrame" + i, typeof(Sprite)) as Sprite;
    // A float such as 33f concatenates as "33", so the path matches integer-named frames.
    GetComponent<SpriteRenderer>().sprite = Resources.Load("MultiMedia/" + currentPlane + "/PlaneFrame" + frameIndex, typeof(Sprite)) as Sprite;
  }



  public void ScrollFrames(int scrollAmount)
  {
    frameIndex = scrollAmount;    
    // Negative inputs count back from the end: -3 with 35 frames shows frame 32.
    if(frameIndex < 0) frameIndex = maxFrames + frameIndex;  
    GetComponent<SpriteRenderer>().sprite = Resources.Load("MultiMedia/" + currentPlane + "/PlaneFrame" + frameIndex, typeof(Sprite)) as Sprite;
  }

  public void SpawnPopUp()
  {
    Vector3 SpawnPos;   

    // goalIndex is cast for the array index but concatenated into the path as is, giving
    // ExplanText0 to ExplanText2.
    SpawnPos = infoButtonPlane1[planeIndex, (int)goalIndex];
    // The prefab is loaded on each call, and its first child's sprite becomes the localized
    // explanation text.
    PopUpInfoButton1 = (GameObject)Instantiate(Resources.Load("MultiMedia/PopUpInfoButton") as GameObject, SpawnPos, Quaternion.identity);   
    PopUpInfoButton1.name = "PopUpInfoButton1";   
    PopUpInfoButton1.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("MultiMedia/" + language + "/" + currentPlane + "/PopUp1/ExplanText" + goalIndex, typeof(Sprite)) as Sprite;

    SpawnPos = infoButtonPlane2[planeIndex, (int)goalIndex];
    PopUpInfoButton2 = (GameObject)Instantiate(Resources.Load("MultiMedia/PopUpInfoButton") as GameObject, SpawnPos, Quaternion.identity);   
    PopUpInfoButton2.name = "PopUpInfoButton2";   
    PopUpInfoButton2.transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("MultiMedia/" + language + "/" + currentPlane + "/PopUp2/ExplanText" + goalIndex, typeof(Sprite)) as Sprite;
  }



  public void atGoalFrame()
  {
    // Runs on every moving frame: on the goal frame it spawns pop-ups and clears direction, so
    // Update idles until direction is set again; on other frames it sends Die to any existing
    // pop-ups.
    if(frameIndex == Convert.ToSingle(goalArray[(int)goalIndex]))
    {
      SpawnPopUp();
      direction = "";
      setGoal = true;
    } 
    else
    {
      if (PopUpInfoButton1 != null)
        PopUpInfoButton1.SendMessage("Die");

      if (PopUpInfoButton2 != null)
        PopUpInfoButton2.SendMessage("Die");
    }
  }

  public void Update() 
  {   
    // Example: moving right from goal 0 at frame 33 targets goal 1, frame 10; frames go 34, wrap
    // to 0, then reach 10, twelve steps over about 24 rendered frames.
    if(direction == "right")
    {
      if(setGoal == true) 
      {   
          goalIndex++;           
          // After the last goal it wraps: goalIndex 2 becomes 0.
          if(goalIndex > goalArray.length - 1) goalIndex = 0; 
          setGoal = false;
      }

      // Stepping only on even frame counts halves playback speed; atGoalFrame still runs on the
      // skipped frames.
      if(Time.frameCount % 2 == 0)
        frameIndex++;          
      if(frameIndex >= maxFrames) frameIndex = 0;    

      atGoalFrame();           

      GetComponent<SpriteRenderer>().sprite = Resources.Load("MultiMedia/" + currentPlane + "/PlaneFrame" + frameIndex, typeof(Sprite)) as Sprite;   
    } 

    if(direction == "left")
    {
        if(setGoal == true) 
        {   
            goalIndex--;   
            // Moving left from goal 0 selects goal 2, frame 20.
            if(goalIndex < 0) goalIndex = goalArray.length - 1; 
            setGoal = false;
        }   

        if(Time.frameCount % 2 == 0)
        frameIndex--;

        // Going below 0 wraps to the last frame, maxFrames - 1.
        if(frameIndex < 0) frameIndex = maxFrames - 1;    
      
        atGoalFrame();

        GetComponent<SpriteRenderer>().sprite = Resources.Load("MultiMedia/" + currentPlane + "/PlaneFrame" + frameIndex, typeof(Sprite)) as Sprite;    
    } 
  }
}
