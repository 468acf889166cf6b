/*
 * In Awake this moves the object vertically by an amount based on how far the camera's aspect is
 * from 16:9. moveDownToggle flips the direction.
 */
using UnityEngine;

public class LayoutChangeAspectNGUI : MonoBehaviour 
{
	public bool moveDownToggle;
	
	public virtual void Awake()
	{
		float calcAspectRatio = GameObject.Find("Camera").GetComponent<Camera>().aspect; //aspect ratio of device
		// At 16:9 or narrower the gap is scaled by 280. An aspect of 1.5 gives 0.277 × 280, about
		// 77.6 units, moved up unless moveDownToggle is set.
		if(calcAspectRatio <= 16.0f/9.0f)
		{
			calcAspectRatio -= 1.777f;
			calcAspectRatio *= 280;
			
			if(moveDownToggle == false)
				transform.localPosition = new Vector3(transform.localPosition.x, Mathf.Abs(calcAspectRatio) + transform.localPosition.y, transform.localPosition.z);
			else
				transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y-Mathf.Abs(calcAspectRatio), transform.localPosition.z);
		}
		else
		{
			// Wider screens scale by 100 and move the other way. An aspect of 2.0 gives 0.223 ×
			// 100, about 22.3 units, moved down unless moveDownToggle is set.
			calcAspectRatio -= 1.777f;
			calcAspectRatio *= 100;
			if(moveDownToggle)
				transform.localPosition = new Vector3(transform.localPosition.x, Mathf.Abs(calcAspectRatio) + transform.localPosition.y, transform.localPosition.z);
			else
				transform.localPosition = new Vector3(transform.localPosition.x, transform.localPosition.y-Mathf.Abs(calcAspectRatio), transform.localPosition.z);
		}
	}
}
