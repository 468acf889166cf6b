/*
 * Grows the object's scale uniformly by half the camera aspect's distance from 16:9. For example,
 * a 4:3 screen (1.333) adds 0.222 to each axis.
 */
using UnityEngine;

[System.Serializable]
public class ScaleLayoutChangeAspect:MonoBehaviour
{

	public void Awake ()
	{
	    var aspect=GameObject.Find("Main Camera").GetComponent<Camera>().aspect;
	    aspect=aspect-1.777f;
	    aspect=aspect/2;
	    transform.localScale=transform.localScale+new Vector3(Mathf.Abs(aspect),Mathf.Abs(aspect),Mathf.Abs(aspect));
	}
}
