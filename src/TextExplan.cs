/*
 * Explanation text that starts transparent, fades in and follows the plane at offsetFromPlane only
 * while its name equals "ExplanText" plus the mode set by setMode. Otherwise it fades out.
 */
using UnityEngine;

[System.Serializable]
public class TextExplan:MonoBehaviour
{
	public string mode;
	public GameObject plane;
	public float alpha;
	public Vector3 offsetFromPlane;
	public void Start ()
	{
		plane=GameObject.Find("Plane");
		var color=GetComponent<Renderer>().material.color;
		color.a=0;
		GetComponent<Renderer>().material.color=color;
	}
	 public void Update ()
	{
		CustomFunctions.Fade(gameObject,alpha,0.05f);
		if(gameObject.name=="ExplanText"+mode)
		{
			alpha=1;
			transform.position=plane.transform.position+offsetFromPlane;
		}else{
		    alpha=0;
		}
	}

	public void setMode (string Mode)
	{
		mode=Mode;
	}
}
