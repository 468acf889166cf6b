using System;
using UnityEngine;
/// <summary>
/// Drag-to-place version of a plane: the visitor pulls it by touch into the placement box, where it
/// centres itself, and the other planes clear off the screen. It moves its parent object, not
/// itself.
/// </summary>
[System.Serializable]
public class PlaneOld : MonoBehaviour
{
	public Vector3 wp;
	public Vector2 touchPos;
	public Vector2 originalPos;
	public Vector2 offSet;
	public bool setOriginalPos;
	public float planeResetSpeed;
	public float planeClearScreenSpeed;
	public bool inTriggerBox;
	public Vector2 startPos;
	public Vector3 placementBoxPos;
	public bool otherPlaneInTriggerBox;
	/// <summary>
	/// startPos is the parent's position, because the parent is the object that gets moved. A scene
	/// object named "placementBox" must exist.
	/// </summary>
	public virtual void  Start()
	{
		setOriginalPos = false;
		originalPos = transform.position;
		planeResetSpeed = 0.03f;
		planeClearScreenSpeed = 0.02f;
		startPos = transform.parent.gameObject.transform.position;
		placementBoxPos = GameObject.Find("placementBox").transform.position;
	}

	public virtual void  Update()
	{
		//no other plane can be pulled as long as this one is being pulled.
		if (Input.touchCount == 1 && !inTriggerBox && ((GameObject.Find("PlaneManager").GetComponent(typeof(PlaneManager)) as PlaneManager).planeTouchedName == gameObject.name || (GameObject.Find("PlaneManager").GetComponent(typeof(PlaneManager)) as PlaneManager).planeTouchedName == "none"))
		{
			// Only x and y of the world point are used; z is dropped when building touchPos.
			wp = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
			touchPos = new Vector2(wp.x, wp.y);
			// OverlapPoint returns a single collider, so where colliders overlap only the one it
			// returns can be dragged.
			if (GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos))
			{
				(GameObject.Find("PlaneManager").GetComponent(typeof(PlaneManager)) as PlaneManager).planeTouchedName = gameObject.name;
				//set the original position
				if (setOriginalPos)
				{
					//set and keep the 2D location that was originally touched
					originalPos = transform.parent.gameObject.transform.position;
					// Keeping the grab point means the plane moves with the finger instead of
					// snapping its centre to it. Example: grabbed at (1,0) with parent at (3,2),
					// finger at (2,0) puts the parent at (4,2).
					offSet = touchPos;
					setOriginalPos = false;
				}
				//drag the plane i.e the parent not the ground-plane
				transform.parent.gameObject.transform.position = touchPos - offSet + originalPos;
				//stop the animation whilst it's being pulled away.
				foreach (AnimationState state in GetComponent<Animation>())
				{
					state.speed = 0.0f;
				}
			}
		}
		else
		{
			//release the plane, and return it to the set original position (in the middle of the screen).
			if ((GameObject.Find("PlaneManager").GetComponent(typeof(PlaneManager)) as PlaneManager).reset)
			{
				// Each frame covers 3% of the remaining distance, so the plane slows as it nears
				// startPos and never lands exactly on it. The speed depends on the frame rate.
				transform.parent.gameObject.transform.position = transform.parent.gameObject.transform.position + (Vector3) ((startPos - (Vector2) transform.parent.gameObject.transform.position) * planeResetSpeed);
				inTriggerBox = false;
				if ((GameObject.Find("PlaneManager").GetComponent(typeof(PlaneManager)) as PlaneManager).planeNameInBox == gameObject.name)
				{
					// reset stays set until the plane in the box is back within 0.5 units left of
					// its start x.
					if (!((transform.parent.gameObject.transform.position.x - startPos.x) <= -0.5f))
					{
						(GameObject.Find("PlaneManager").GetComponent(typeof(PlaneManager)) as PlaneManager).reset = false;
						//no plane is in the trigger box any more.
						(GameObject.Find("PlaneManager").GetComponent(typeof(PlaneManager)) as PlaneManager).planeNameInBox = "none";
					}
				}
			}

			if (!inTriggerBox)
			{
				if ((GameObject.Find("PlaneManager").GetComponent(typeof(PlaneManager)) as PlaneManager).planeTouchedName == gameObject.name)
					(GameObject.Find("PlaneManager").GetComponent(typeof(PlaneManager)) as PlaneManager).planeTouchedName = "none";
				// Set so that the next grab records a fresh offset and origin.
				setOriginalPos = true;
				//restart the animation whilst it's no longer being pulled away.
				foreach (AnimationState state in GetComponent<Animation>())
				{
					state.speed = 1.0f;
				}

				//while a plane is in the trigger box, every other plane is cleared off the screen.
				if ((GameObject.Find("PlaneManager").GetComponent(typeof(PlaneManager)) as PlaneManager).planeInTriggerBox)
					//move the plane to the nearer edge of the screen (top or bottom).
					if (!(transform.parent.gameObject.transform.position.y <= 0))
					{
						// Each frame moves 2% of the way toward y = 10. A plane at exactly y = 0
						// takes the branch below and goes toward y = -10.
						float newY = transform.parent.gameObject.transform.position.y + (10f - transform.parent.gameObject.transform.position.y) * planeClearScreenSpeed;
						Vector3 position = transform.parent.gameObject.transform.position;
						position.y = newY;
						transform.parent.gameObject.transform.position = position;
					}
					else
					{
						float newY = transform.parent.gameObject.transform.position.y + (-10f - transform.parent.gameObject.transform.position.y) * planeClearScreenSpeed;
						Vector3 position = transform.parent.gameObject.transform.position;
						position.y = newY;
						transform.parent.gameObject.transform.position = position;
					}
				else
					transform.parent.gameObject.transform.position = transform.parent.gameObject.transform.position + (Vector3) ((startPos - (Vector2) transform.parent.gameObject.transform.position) * planeResetSpeed);
			}
			else
			{
				//When a plane is let go in the trigger box, this code centers the plane in the trigger box.
				if (!(GameObject.Find("PlaneManager").GetComponent(typeof(PlaneManager)) as PlaneManager).reset)
				{
					// Eases toward the box on all three axes, including z.
					transform.parent.gameObject.transform.position = transform.parent.gameObject.transform.position + (placementBoxPos - transform.parent.gameObject.transform.position) * planeResetSpeed;
					(GameObject.Find("PlaneManager").GetComponent(typeof(PlaneManager)) as PlaneManager).planeInTriggerBox = true;
					(GameObject.Find("PlaneManager").GetComponent(typeof(PlaneManager)) as PlaneManager).planeNameInBox = gameObject.name;
				}
			}
		}

		// While a single finger drags another plane, this collider is off. It comes back only when
		// no finger touches the screen.
		if ((GameObject.Find("PlaneManager").GetComponent(typeof(PlaneManager)) as PlaneManager).planeTouchedName != gameObject.name && Input.touchCount == 1)
			gameObject.GetComponent<Collider2D>().enabled = false;
		if (Input.touchCount == 0)
			gameObject.GetComponent<Collider2D>().enabled = true;
	}

	/// <summary>
	/// Ignored during reset, so a plane passing back through the box is not caught.
	/// </summary>
	public virtual void  OnTriggerEnter2D( Collider2D other)
	{
		if (!(GameObject.Find("PlaneManager").GetComponent(typeof(PlaneManager)) as PlaneManager).reset)
			inTriggerBox = true;
	}
}
