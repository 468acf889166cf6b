/*
 * Drives one plane of a selection screen whose shared state lives on the PlaneManager object. Each
 * plane is parked off screen at x 30 until the manager's experenceStart flag turns on. Tapping a
 * plane while the box is free claims the box in the manager, and the plane then eases into the
 * placement box and plays its voice clip once. While another plane holds the box, the remaining
 * planes ease toward the nearer top or bottom edge. When the manager clears planeInTriggerBox,
 * every plane eases back to its start, stops its audio and re-enables its collider.
 */
using System;
using UnityEngine;
[System.Serializable]
public class Planes : MonoBehaviour
{
	public Vector2 startPos;
	public bool planeTouched;
	public float planeClearScreenSpeed;
	public Vector3 placementBoxPos;
	public int planeResetTimer;
	public GameObject planeManager;
	public bool call = true;
	public bool tempBool;

	public AudioClip voiceClip;
	public bool audioDone;

	public bool experenceStart;

	public virtual void  Start()
	{
		string language = (GameObject.Find("AppManager").GetComponent(typeof(AppManager)) as AppManager).language;
		startPos = transform.parent.gameObject.transform.position;
		planeClearScreenSpeed = 0.02f;
		placementBoxPos = GameObject.Find("placementBox").transform.position;
		planeManager = GameObject.Find("PlaneManager");
		planeResetTimer = 30;

		// The clip is loaded per language from a file named after this game object, and OnDisable
		// unloads it.
		voiceClip = Resources.Load("AircraftTypes/" + language + "/Audio/" + gameObject.name) as AudioClip;
		GetComponent<AudioSource>().clip = voiceClip;
		
	}
	public virtual void  MovePlaneOffScreen()
	{

		// Planes above y 0 head for y 10, and planes at or below 0 head for y -10.
		if (!(transform.parent.gameObject.transform.position.y <= 0))
		{
			float newY = CustomFunctions.LerpEase(transform.parent.gameObject.transform.position.y, 10, planeClearScreenSpeed);
			Vector3 position = transform.parent.gameObject.transform.position;
			position.y = newY;
			transform.parent.gameObject.transform.position = position;
		}
		else
		{
			float newY = CustomFunctions.LerpEase(transform.parent.gameObject.transform.position.y, -10, planeClearScreenSpeed);
			Vector3 position = transform.parent.gameObject.transform.position;
			position.y = newY;
			transform.parent.gameObject.transform.position = position;
		}
	}

	public virtual void  MovePlaneToStartPos()
	{
		transform.parent.gameObject.transform.position = CustomFunctions.LerpEaseVector(transform.parent.gameObject.transform.position, startPos, 0.05f);
		GetComponent<AudioSource>().Stop();
		audioDone = false;
		gameObject.GetComponent<Collider2D>().enabled = true;
	}


	public virtual void  Update()
	{
		if (experenceStart == false)
		{
			// The parent is forced to x 30 every frame until the manager flag reads true; after
			// that, this check no longer runs.
			transform.parent.gameObject.transform.position = new Vector3(30, 0, 0);
			experenceStart = ((PlaneManager) planeManager.GetComponent(typeof(PlaneManager))).experenceStart;
		}

		//prevents more than one plane from being clicked.
		if (CustomFunctions.IsPressedUp(gameObject) && ((PlaneManager) planeManager.GetComponent(typeof(PlaneManager))).planeInTriggerBox == false)
		{
			// Disabling the collider keeps this plane from registering another tap while it sits
			// in the box; MovePlaneToStartPos turns it back on.
			gameObject.GetComponent<Collider2D>().enabled = false;
			//prevents more than one plane from having the trigger evoked on it AND
			//let's the other planes know that one is in the box
			((PlaneManager) planeManager.GetComponent(typeof(PlaneManager))).planeInTriggerBox = true;
			((PlaneManager) planeManager.GetComponent(typeof(PlaneManager))).planeNameInBox = gameObject.name;
			planeTouched = true;
		}
		if (planeTouched)
		{
			transform.parent.gameObject.transform.position = CustomFunctions.LerpEaseVector(transform.parent.gameObject.transform.position, placementBoxPos, planeClearScreenSpeed);

			// audioDone lets the clip start only once per visit to the box; MovePlaneToStartPos
			// resets it for the next tap.
			if((!GetComponent<AudioSource>().isPlaying) && audioDone == false)
			{
				GetComponent<AudioSource>().Play();
				audioDone = true;
			}

		}
		if (((PlaneManager) planeManager.GetComponent(typeof(PlaneManager))).planeInTriggerBox && planeTouched == false)
			MovePlaneOffScreen();
		// While the box is free this runs every frame, so the audio stop and collider reset repeat
		// even for planes already at rest.
		if (((PlaneManager) planeManager.GetComponent(typeof(PlaneManager))).planeInTriggerBox == false)
			MovePlaneToStartPos();
	}

	public virtual void  OnDisable()
	{
		Resources.UnloadAsset(voiceClip);
	}

}
