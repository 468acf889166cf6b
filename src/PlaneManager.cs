using UnityEngine;

/// <summary>
/// Aircraft types: what the planes share, the plane in the placement box and the one touched.
/// The planes wait off the screen until the introduction has played; a tap on the placement box
/// empties it and the planes come back.
/// </summary>
public class PlaneManager : MonoBehaviour
{
	public bool planeInTriggerBox;
	public string planeNameInBox = "none";
	public string planeTouchedName = "none";
	public bool reset;
	public bool experenceStart;
	public GameObject placementBox;

	public virtual void Start()
	{
		GameObject.Find("NextBar").SendMessage("SlideOutNext");
		placementBox = GameObject.Find("placementBox");
		GetComponent<AudioSource>().Play();
	}

	public virtual void Update()
	{
		if (experenceStart == false && !GetComponent<AudioSource>().isPlaying)
			experenceStart = true;

		if (planeInTriggerBox == true && CustomFunctions.IsPressedUp(placementBox) == true)
		{
			// The plane in the box lets go, so it flies back with the others and stays silent.
			((Planes) GameObject.Find(planeNameInBox).GetComponent(typeof(Planes))).planeTouched = false;
			planeInTriggerBox = false;
			planeNameInBox = "none";
			reset = true;
		}
	}
}
