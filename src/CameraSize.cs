/*
 * Widens the orthographic view on screens narrower than 16:9. For example, at aspect 1.6 the size
 * grows by about 0.64.
 */
using System;
using UnityEngine;
[System.Serializable]
public class CameraSize : MonoBehaviour
{
	public virtual void  Start()
	{
		if (!(GetComponent<Camera>().aspect >= 1.777f))
			GetComponent<Camera>().orthographicSize = GetComponent<Camera>().orthographicSize + (1.7777f - GetComponent<Camera>().aspect) * 3.6f;
	}
}
