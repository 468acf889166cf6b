/*
 * Like the NGUI layout script, this uses a factor of 3.5 with Translate in local space. Narrower
 * than 16:9 moves up and wider moves down; an aspect of 1.5 moves up about 0.97.
 */
using UnityEngine;

public class MedalLayoutChangeAspect : MonoBehaviour 
{
	public virtual void Start()
	{
		float calcAspectRatio = GameObject.Find("Main Camera").GetComponent<Camera>().aspect; //aspect ratio of device
		if(calcAspectRatio <= 16.0f/9.0f)
		{
			calcAspectRatio -= 1.777f;
			calcAspectRatio *= 3.5f;
			transform.Translate (Vector3.up * Mathf.Abs(calcAspectRatio));
		}
		else
		{
			calcAspectRatio -= 1.777f;
			calcAspectRatio *= 3.5f;
			transform.Translate (-Vector3.up * Mathf.Abs(calcAspectRatio));
		}
	}
}
