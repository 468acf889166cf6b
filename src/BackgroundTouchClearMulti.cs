/*
 * Closes both pop-up info texts when this background object is released, but only while the first
 * pop-up button is near full size.
 */
using System;
using UnityEngine;

[System.Serializable]
public class BackgroundTouchClearMulti : MonoBehaviour {
	
	public virtual void Main()
	{
		
	}
		
	public virtual void Update ()
	{
		if(CustomFunctions.IsPressedUp(this.gameObject))
			{
				if(GameObject.Find("PopUpInfoButton1") != null)
					{						
						// An x scale above 0.95 means the button has nearly finished growing; a
						// shrinking or hidden button leaves the texts alone.
						if(GameObject.Find("PopUpInfoButton1").transform.localScale.x > 0.95f)
							{
								GameObject.Find("PopUpInfoButton1").transform.GetChild(0).gameObject.SendMessage("ScaleDown");
								GameObject.Find("PopUpInfoButton2").transform.GetChild(0).gameObject.SendMessage("ScaleDown");
							}
					}
			}
	}
}
