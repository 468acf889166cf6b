using System;
using UnityEngine;

/// <summary>
/// Basics of flight: holds the lesson's current mode, which PlaneDrag reads every frame. A tap
/// anywhere leaves start for lift; each next mode PlaneDrag hands on with setMode begins once its
/// slide-over is over, and after thrust the NextBar slides out.
/// </summary>
[System.Serializable]
public class GUIPrinceOfFlight : MonoBehaviour
{
	public string mode = "start";
	public string nextMode;
	public float originalWidth = 1920f;
	public float originalHeight = 1080f;
	private Vector3 scale;

	public virtual void Start()
	{
		// The message objects learn the start mode, so TextStartFirst shows.
		SendMode(mode);
	}

	public virtual void Update()
	{
		PlaneDrag plane = GameObject.Find("Plane").GetComponent<PlaneDrag>();
		// The slide-over is over once its narration has played and stopped. A next mode that is
		// the current one means none follows (thrust), so the lesson ends.
		if(mode != "start" && plane.experenceOver && plane.audioDone && !plane.audioVoice.isPlaying)
		{
			if(nextMode != mode)
			{
				BeginMode(nextMode);
			}
			else
			{
				GameObject.Find("NextBar").SendMessage("SlideOutNext");
			}
		}
	}

	/// <summary>
	/// The GUI is laid out in 1920x1080 units and scaled to the screen; the old matrix is restored
	/// at the end.
	/// </summary>
	public virtual void OnGUI()
	{
		scale.x = Screen.width/originalWidth;
		scale.y = Screen.height/originalHeight;
		scale.z = 1;

		Matrix4x4 svMat;

		svMat = GUI.matrix;

		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);

		// An invisible full-screen button: a tap anywhere in start mode begins lift.
		if(GUI.Button(new Rect(0,0,originalWidth,originalHeight), string.Empty, GUIStyle.none) && mode == "start")
		{
			BeginMode("lift");
		}

		GUI.matrix = svMat;
	}

	/// <summary>
	/// Takes the mode, hands it to every message object and sets PlaneDrag's round back so the
	/// fly-in plays again. PlaneDrag queues every narration but lift's, so lift's plays here.
	/// </summary>
	public virtual void BeginMode(string Mode)
	{
		mode = Mode;
		SendMode(Mode);
		PlaneDrag plane = GameObject.Find("Plane").GetComponent<PlaneDrag>();
		plane.slideOver = false;
		plane.experenceOver = false;
		plane.audioDone = false;
		plane.introAnimationindex = 0;
		// PlaneDrag hides the plane while it preloads its frames; it shows from the first fly-in.
		plane.GetComponent<Renderer>().enabled = true;
		if(Mode == "lift")
		{
			plane.audioVoice.clip = plane.liftVoice;
			plane.audioVoice.Play();
		}
	}

	public virtual void SendMode(string Mode)
	{
		GameObject[] messages = GameObject.FindGameObjectsWithTag("message");
		for(int i = 0; i < messages.Length; i++)
		{
			messages[i].SendMessage("setMode", Mode);
		}
	}

	public virtual void setMode(string Mode)
	{
		nextMode = Mode;
	}
}
