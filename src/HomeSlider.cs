/*
 * A side slider that, in scenes other than HUB, toggles between slid-in and slid-out x positions
 * when released and eases toward the chosen one each frame, turning its third child to match.
 * Start sets both positions and adjusts them to the camera aspect. OnLevelWasLoaded snaps it back
 * in and decides for each scene whether it is shown. While it is hidden, its three child renderers
 * and its collider stay disabled, so it cannot be pressed.
 */
using UnityEngine;

[System.Serializable]
public class HomeSlider : MonoBehaviour
{
	public bool slideOut;
	public bool showSlider;
	public GameObject child1;
	public GameObject child2;
	public GameObject child3;
	public float slideInPos;
	public float slideOutPos;
	public Vector3 tempColor;
	public virtual void Main ()
	{
	}
	
	public virtual void Start ()
	{
		slideInPos = -11.8f;
		slideOutPos = -5;
		
		child1 = (gameObject.transform.GetChild(0)).gameObject;
		child2 = (gameObject.transform.GetChild(1)).gameObject;
		child3 = (gameObject.transform.GetChild(2)).gameObject;
		
		showSlider = false;
		
		float aspect;
		
		aspect = GameObject.Find("Main Camera").GetComponent<Camera>().aspect;
		
		// On wide screens both positions shift left by aspect minus 1, so at aspect 2.0 slideInPos
		// becomes -12.8 and slideOutPos -6. Otherwise only slideInPos moves right by half the gap
		// to 1.777, so aspect 1.5 gives -11.8 + 0.1385 = -11.66.
		if(aspect > 1.79f)
			{
				slideInPos -= (aspect - 1);
				slideOutPos -= (aspect - 1);
			}
		else
			{
				aspect -= 1.777f;
				slideInPos += Mathf.Abs(aspect/2);
			}
	}
	
	public virtual void Update ()
	{
		// In HUB nothing here runs, so the renderers and the collider keep whatever state they
		// had.
		if(Application.loadedLevelName != "HUB")
			{
				if(CustomFunctions.IsPressed(gameObject))
				child3.GetComponent<Renderer>().material.color = new Color(0,0.8f,1,1);
				else
				child3.GetComponent<Renderer>().material.color = new Color(1,1,1,1);
			
				if (showSlider == false)
				{
					child1.GetComponent<Renderer>().enabled = false;
					child2.GetComponent<Renderer>().enabled = false;
					child3.GetComponent<Renderer>().enabled = false;
					GetComponent<Collider2D>().enabled = false;
				}
				else
				{ 
				if(CustomFunctions.IsPressedUp(gameObject))
					{
					slideOut = !slideOut;
					GetComponent<AudioSource>().Play();
					}
					child1.GetComponent<Renderer>().enabled = true;
					child2.GetComponent<Renderer>().enabled = true;
					child3.GetComponent<Renderer>().enabled = true;
					GetComponent<Collider2D>().enabled = true;
				}
			
			if(slideOut)
				{
					float valSlide;
					valSlide = CustomFunctions.LerpEase(transform.position.x, slideOutPos, 0.05f);
					
					Vector3 tempPos;
					tempPos = transform.position;
					tempPos.x = valSlide;
					transform.position = tempPos;
					
					// A 180-degree y rotation mirrors child3 while the slider is out; the else
					// branch turns it back to 0.
					Vector3 angles = child3.transform.eulerAngles;
					angles.y = 180;
					child3.transform.eulerAngles = angles;
					
				}
			else
				{
					
					float valSlide;
					valSlide = CustomFunctions.LerpEase(transform.position.x, slideInPos, 0.05f);
					
					Vector3 temPos;
					temPos = transform.position;
					temPos.x = valSlide;
					transform.position = temPos;
					
					Vector3 angles = child3.transform.eulerAngles;
					angles.y = 0;
					child3.transform.eulerAngles = angles;
				}
			}
	}
	
	public virtual void OnLevelWasLoaded (int level)
	{
		// Every scene load starts the slider slid in at slideInPos at once, without easing.
		slideOut = false;
		Vector3 valPos;
		valPos = transform.position;
		valPos.x = slideInPos;
		transform.position = valPos;
		
		// The scenes listed here hide the slider; every other scene shows it.
		if(Application.loadedLevelName == "EnglishFrench" || Application.loadedLevelName == "HUB" || Application.loadedLevelName == "3DGame" || Application.loadedLevelName == "GroundSchool1" || Application.loadedLevelName == "GroundSchool2" || Application.loadedLevelName == "GroundSchool3" || Application.loadedLevelName == "CanadianHistorical" || Application.loadedLevelName == "Manuel" || Application.loadedLevelName == "EndScreen")
			{
				showSlider = false;	
			}
		else
			{
				showSlider = true;
			}
	}
	

}
