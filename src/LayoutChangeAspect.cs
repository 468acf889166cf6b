/*
 * Shifts this object vertically once, in Awake, by an amount derived from how far the camera
 * aspect is from 1.777; moveDownToggle reverses the direction in both cases.
 */
using System;
using UnityEngine;

[System.Serializable]
public class LayoutChangeAspect : MonoBehaviour {
	
	public bool moveDownToggle;
	
	public virtual void Main()
	{
		
	}
	
	public virtual void Awake()
	{
		float aspect;
			
		aspect = GameObject.Find("Main Camera").GetComponent<Camera>().aspect;

		// Narrower aspects scale the gap by 3.5 and move the object up unless toggled: aspect 1.5
		// gives |1.5 - 1.777| * 3.5 = 0.97 up.
		if(!(aspect > 1.777778f))
			{
				aspect -= 1.777f;
				aspect *=3.5f;
				if(!moveDownToggle)
					{
						float valY;
						valY = Mathf.Abs(aspect) + transform.position.y;
						Vector3 tempPos;
						tempPos = transform.position;
						tempPos.y = valY;
						transform.position = tempPos;					
					}
				else
					{
						float valY;
						valY = transform.position.y - Mathf.Abs(aspect);
						Vector3 tempPos;
						tempPos = transform.position;
						tempPos.y = valY;
						transform.position = tempPos;						
					}
			}
		else
			{
				// Wider aspects use the gap unscaled and move the object down unless toggled:
				// aspect 2.0 moves it 0.223 down.
				aspect -= 1.777f;
				aspect *=1;
				if(moveDownToggle)
					{
						float valY;
						valY = Mathf.Abs(aspect) + transform.position.y;
						Vector3 tempPos;
						tempPos = transform.position;
						tempPos.y = valY;
						transform.position = tempPos;					
					}
				else
					{
						float valY;
						valY = transform.position.y - Mathf.Abs(aspect);
						Vector3 tempPos;
						tempPos = transform.position;
						tempPos.y = valY;
						transform.position = tempPos;						
					}
			}
	}
}
