/*
 * Shows an on-screen average frame rate laid out for 1920x1080 and scaled to the real screen.
 * autoRes can step the render resolution down or up by ten percent every five seconds from that
 * average. On Windows players the component removes itself.
 */
using System;
using UnityEngine;

[Serializable]
public class FramesPerSecond : MonoBehaviour
{
	public float updateInterval = 0.5f;

	private float timeleft;

	public float accum;

	public int frames;

	public GUIStyle style;

	public float originalWidth = 1920f;

	public float originalHeight = 1080f;

	private Vector3 scale;

	public float targetFrameRateHigh;

	public float targetFrameRateLow;

	public float changeTimer;

	public float resoutionPersentage;

	public virtual void Start()
	{
		if (Application.platform == RuntimePlatform.WindowsPlayer)
		{
			Destroy(this);
		}
		timeleft = updateInterval;
		targetFrameRateHigh = 50;
		targetFrameRateLow = 45;
		resoutionPersentage = 1;
	}

	public virtual void Update()
	{
		// The average restarts every updateInterval seconds, on the frame after the interval ends,
		// so OnGUI shows the completed average and never divides by zero frames.
		if (timeleft <= 0)
		{
			timeleft = updateInterval;
			accum = 0;
			frames = 0;
		}
		timeleft -= Time.deltaTime;
		// timeScale / deltaTime is the rate for this frame. At deltaTime 0.02 and timeScale 1,
		// each frame adds 50, so accum / frames averages 50.
		accum += Time.timeScale / Time.deltaTime;
		frames++;
	}

	public virtual void autoRes()
	{
		changeTimer += Time.deltaTime;
		if (changeTimer > 5)
		{
			// Below 45 fps the scale drops by 0.1 and above 50 it rises by 0.1. Between the
			// targets it stays unchanged, and the clamp holds it within 0.5-1.
			if (!(accum / frames >= targetFrameRateLow))
			{
				resoutionPersentage -= 0.1f;
			}
			if (!(accum / frames <= targetFrameRateHigh))
			{
				resoutionPersentage += 0.1f;
			}
			resoutionPersentage = Mathf.Clamp(resoutionPersentage, 0.5f, 1f);
			Screen.SetResolution(Mathf.CeilToInt(Screen.currentResolution.width * resoutionPersentage), Mathf.CeilToInt(Screen.currentResolution.height * resoutionPersentage), true);
			changeTimer = 0;
		}
	}

	public virtual void OnGUI()
	{
		scale.x = Screen.width / originalWidth;
		scale.y = Screen.height / originalHeight;
		scale.z = 1;
		Matrix4x4 svMat = GUI.matrix;
		GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, scale);
		GUI.Label(new Rect(0, 50, originalWidth, originalHeight), (accum / frames).ToString(), style);
		GUI.matrix = svMat;
	}
}
