/*
 * This turns the wheel around z in 40 degree steps. A "left" or "right" direction from ButtonHUB
 * moves the target angle, and the shown angle eases toward it. The selected slot, 0 to 8, is sent
 * to title0 through title8 every frame.
 */
using UnityEngine;

public class WheelRotation2 : MonoBehaviour
{
	public UnityScript.Lang.Array goalArray = new UnityScript.Lang.Array() ; //9 positions
	public float index;
	public string direction;
	public float location;
	public float newLocationFromLerp;
	public float speedOfRotation;
	public int titleLocation;
	public string language;
	
	public virtual void Start()
	{
		goalArray[8] = 0;
	    goalArray[7] = 40;
		goalArray[6] = 80;
		goalArray[5] = 120;
		goalArray[4] = 160;
		goalArray[3] = -160;
		goalArray[2] = -120;
		goalArray[1] = -80;
		goalArray[0] = -40;
		// index is set by imageHighlight in Awake, before this Start runs. Index 2 starts location
		// at -120, while the shown angle starts easing from -40.
		location = System.Convert.ToSingle(goalArray[(int)index]);
		titleLocation = (int)index;
		newLocationFromLerp = -40;
		speedOfRotation = 0.3f;
		
		language = GameObject.Find("AppManager").GetComponent<AppManager>().language;
	}
	public virtual void Update()
	{
		if(direction == "right")
		{
			location-=40;
			// Clearing direction right after use means each press moves one step.
			direction = "";
			titleLocation++;
		}
		if(direction == "left")
		{
			location+=40;
			direction = "";
			titleLocation--;
		}
		
		newLocationFromLerp = CustomFunctions.LerpEase(newLocationFromLerp, location, speedOfRotation);
		
		float z = newLocationFromLerp;
		// The eased angle is wrapped into 0 to 360 for eulerAngles; location itself stays
		// unwrapped.
		if(z<0) z+=360;
		if(z>360) z-=360;
		transform.eulerAngles = new Vector3( transform.eulerAngles.x, transform.eulerAngles.y, z);
		
		// The slot wraps, so stepping right from 8 gives 0 and left from 0 gives 8.
		if(titleLocation < 0) titleLocation = 8;
		if(titleLocation > 8) titleLocation = 0;
		for(int i = 0; i<=8; i++)
			GameObject.Find("title" + i).SendMessage("GoOnScreen", titleLocation);
	}
}
