/*
 * Slides the InfoText panel vertically. A release on it toggles slideOut and plays a sound, but
 * only when no picture is open and isRefreshing is false. Each frame y eases toward slideOutGoal
 * or slideInGoal. Awake derives both goals from the camera aspect and puts InfoText at the in
 * position, and the scroll scripts read sliderIsOut.
 */
using UnityEngine;

public class Slider : MonoBehaviour {                    
  public Vector3 wp                = Vector3.zero;              
  public Vector2 touchPos          = Vector2.zero;  
  public bool slideOut             = false;             
  public string pictureIsOpenName  = "";                  
  public bool sliderIsOut         = false;            
  public bool sliderIsIn           = false;             
  public float slideOutGoal        = 0.0f;             
  public float slideInGoal         = 0.0f;              
  public bool call                 = true;        
  public GameObject arrows;                               
  public bool isRefreshing         = false;               

  public void Awake() 
  {
    pictureIsOpenName = "none";

    var camRatio = GameObject.Find("Main Camera").GetComponent<Camera>().aspect;

    if(camRatio > 1.777778f)
    {
      // Both branches give the same goals: at aspect 1.777, out is -3.15 and in is -6, and each
      // 0.1 of aspect shifts both by 0.35.
      camRatio -= 1.777f;
      camRatio *= 3.5f;
      slideOutGoal = camRatio - 3.15f;
      slideInGoal = camRatio - 10.0f + 4.0f; 
    }
    else
    {
      camRatio -= 1.777f;
      camRatio *= 3.5f;
      slideOutGoal = camRatio - 3.15f;
      slideInGoal = camRatio - 10.0f + 4.0f; 
    }

    Vector3 infoTextPos = GameObject.Find("InfoText").transform.position;
    infoTextPos.y = slideInGoal; 
    GameObject.Find("InfoText").transform.position = infoTextPos;
    arrows =  GameObject.Find("OpenSliderButton");
  }

  public void Update() 
  {
    if(CustomFunctions.IsPressedUp(this.gameObject) == true && pictureIsOpenName == "none" && !isRefreshing) 
    {     
      slideOut = !slideOut;         
      GetComponent<AudioSource>().Play();
    }

    if(slideOut == true)  
    {
      Vector3 pos = transform.position;
      pos.y = CustomFunctions.LerpEase(transform.position.y, slideOutGoal, 0.05f);                      
      transform.position = pos;
    } 
    else
    {
      Vector3 pos = transform.position;
      pos.y = CustomFunctions.LerpEase(transform.position.y, slideInGoal, 0.05f);
      transform.position = pos;
    }


    // With the goals at aspect 1.777, sliderIsOut holds for y above -3.5 and below 0, and
    // sliderIsIn holds for y below -5.7.
    if(slideOutGoal / transform.position.y > 0.9f) sliderIsOut = true;  
    else sliderIsOut = false;

    if(transform.position.y / slideInGoal > 0.95f) sliderIsIn = true;   
    else sliderIsIn = false;                           
  }
}
