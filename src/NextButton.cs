/*
 * Drives a next button that, outside the HUB scene, highlights itself and, when released, plays a
 * sound and loads the next scene asynchronously; the scene depends on the current scene and, in
 * one case, on AppManager's plane index. Every frame it eases its x toward a shown or hidden
 * position, both shifted by an offset from the camera aspect. SlideOutNext and SlideInNext choose
 * the target. A scene load resets it to the hidden x and swaps in a language sprite once.
 */
using UnityEngine;

public class NextButton : MonoBehaviour {
  public bool slideOutNext    = false;
  public bool flash           = false;           
  public Vector3 orgSize      = Vector3.zero;
  public float slideOutOffset = 0.0f;
  public bool setLanguage     = false;

  public void Start ()
  {
    orgSize = transform.localScale;  

    var camRatio = GameObject.Find("Main Camera").GetComponent<Camera>().aspect;

    if(camRatio <= 1.777778f)
    {
      // For aspects at or below 1.777778 the offset is half the difference from 1.777, so 1.333
      // gives -0.222 and a hidden x of about 10.78; wider aspects keep offset 0.
      camRatio -= 1.777f;
      slideOutOffset = camRatio / 2.0f;
      Vector3 pos = transform.position;
      pos.x = 11 + slideOutOffset; 
      transform.position = pos;
    }   
  }

  public void Update () 
  {
    if(Application.loadedLevelName != "HUB")
    {
      CustomFunctions.BlueHighlight(this.gameObject); 
      if(CustomFunctions.IsPressedUp(this.gameObject) == true)         
      {
        GetComponent<AudioSource>().Play(); 
        if(Application.loadedLevelName != "MultiMedia")
        {
          Resources.UnloadUnusedAssets();
          if(Application.loadedLevelName == "EnemyPlaneClickThrough" && GameObject.Find("AppManager").GetComponent<AppManager>().planeIndex == 5)
            Application.LoadLevelAsync("Observation");
          else          
            Application.LoadLevelAsync("GroundSchool3");   
        }
        else
        {
          Resources.UnloadUnusedAssets();
          Application.LoadLevelAsync("GroundSchool2"); 
        }
      }

      if(slideOutNext == true)  
      {
        Vector3 pos = transform.position;
        pos.x = CustomFunctions.LerpEase(transform.position.x, 7.3f + slideOutOffset, 0.05f);                        
        transform.position = pos;
      } 
      else
      {
        Vector3 pos = transform.position;
        pos.x = CustomFunctions.LerpEase(transform.position.x, 11 + slideOutOffset, 0.05f);
        transform.position = pos;
      }                             
    }
  }

  public void SlideOutNext()
  {
    slideOutNext = true;
  }

  public void SlideInNext()
  {
    slideOutNext = false;
  }   

  public void OnLevelWasLoaded(int level)
  {
    var language = GameObject.Find("AppManager").GetComponent<AppManager>().language;
    // setLanguage limits the sprite swap to the first load that has a non-empty language.
    if(language != "" && !setLanguage)
    {
      GetComponent<SpriteRenderer>().sprite = Resources.Load("MenuBar/" + language + "/" + gameObject.name, typeof(Sprite)) as Sprite;
      setLanguage = true;
    }   
    slideOutNext = false; 
    Vector3 pos = transform.position;
    pos.x = 11; 
    transform.position = pos;
  }  
}
