/*
 * Starts transparent and fades in only while mode is "start", fading back out for any other mode
 * set through setMode.
 */
using UnityEngine;

[System.Serializable]
public class TextStartFirst:MonoBehaviour
{
	public string mode;
	public void Start ()
	{
		var color=GetComponent<Renderer>().material.color;
		color.a=0;
		GetComponent<Renderer>().material.color=color;
	}
	 public void Update ()
	{
		if(mode=="start")
		{
		    CustomFunctions.Fade(gameObject,1,0.05f);
		}else{
		    CustomFunctions.Fade(gameObject,0,0.05f);
		}
	}

	public void setMode (string Mode)
	{
		mode=Mode;
	}
}
