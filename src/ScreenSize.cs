/*
 * Forces fullscreen and enlarges the orthographic size for screens no wider than 16:9. For
 * example, 4:3 adds (1.778-1.333)*3.5 ≈ 1.56.
 */
using UnityEngine;

[System.Serializable]
public class ScreenSize:MonoBehaviour
{
	 public void Start ()
	{
		Screen.fullScreen=true;
		if(GetComponent<Camera>().aspect<=1.777778f)
			{
			    var nAspect=1.7777778f-GetComponent<Camera>().aspect;
			    nAspect*=3.5f;
			    GetComponent<Camera>().orthographicSize+=nAspect;
			}
	}

	 public void Update ()
	{
	}
}
