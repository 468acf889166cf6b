/*
 * Unless paused, this spins the object by axis times 100 degrees per second. The isPaused message
 * sets the pause flag.
 */
using UnityEngine;

public class Prop : MonoBehaviour
{
	public Vector3 axis;
	public bool pause;
	public GameObject GUIObject;
	
	public virtual void Start()
	{
	}
	public virtual void Update()
	{
		if (!pause)
			transform.Rotate (axis*Time.deltaTime*100);
	}
	public virtual void isPaused(bool paused)
	{
		pause = paused;
	}
}
