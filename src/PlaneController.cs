using UnityEngine;

/// <summary>
/// Technology lesson: the visitor tilts the plane with one finger.
/// </summary>
public class PlaneController : MonoBehaviour
{
	public bool tiltActive;
	public float firstTouchX;
	public float degreesPerUnit = 10.0f;

	/// <summary>
	/// While one finger is down, its horizontal travel since it came down turns the plane through PlaneTilt.
	/// When it lifts, the instruction shows again (InstructText reads tiltActive) and the NextBar slides out.
	/// </summary>
	public virtual void Update()
	{
		if (Input.touchCount == 1)
		{
			float touchX = CustomFunctions.GetTouchLoc().x;
			if (!tiltActive)
			{
				firstTouchX = touchX;
				tiltActive = true;
			}
			SendMessage("SetTilt", (touchX - firstTouchX) * degreesPerUnit);
		}
		else if (tiltActive)
		{
			tiltActive = false;
			GameObject.Find("NextBar").SendMessage("SlideOutNext");
		}
	}
}
