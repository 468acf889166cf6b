/*
 * Scrolls a background object rightward once started and wraps it from +warpPos back to -warpPos,
 * so it loops across the view without end.
 */
using System;
using UnityEngine;

[Serializable]
public class BackgroundLoop : MonoBehaviour
{
	public float speed;

	public bool start;

	public float warpPos;

	public virtual void Start()
	{
		speed = 0.5f;
		warpPos = 18.2f;
		float aspect = GameObject.Find("Main Camera").GetComponent<Camera>().aspect;
		if (transform.position.x < 0 && gameObject.name == "backgroundCloud")
		{
			Vector3 position = transform.position;
			position.x = -warpPos;
			transform.position = position;
		}
	}

	public virtual void Update()
	{
		if (start)
		{
			transform.Translate(speed * Time.deltaTime, 0, 0);
			// With warpPos 18.2 and speed 0.5, one pass across the 36.4-unit span takes 72.8
			// seconds.
			if (transform.position.x >= warpPos)
			{
				Vector3 position = transform.position;
				position.x = -warpPos;
				transform.position = position;
			}
		}
	}

	public virtual void setStart()
	{
		start = true;
	}
}
