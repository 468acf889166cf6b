using System;
using UnityEngine;
[System.Serializable]
public class BackgroundTouchClear : MonoBehaviour
{
	// Update is called once per frame
	public virtual void  Update()
	{
		// Polls IsPressedUp on the background object once per frame.
		bool isPressedUp = CustomFunctions.IsPressedUp(gameObject);
	}
}
