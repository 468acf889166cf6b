/*
 * A close control for the pop-up image that starts invisible. It fades in and accepts taps only
 * while the pop-up's fadeActive flag is set, and a tap clears that flag and plays its sound.
 */
using System;
using UnityEngine;
[System.Serializable]
public class CloseButton : MonoBehaviour
{
	public GameObject popUp;
	public virtual void  Start()
	{
		popUp = GameObject.Find("PopUpImage");
		Color color = GetComponent<Renderer>().material.color;
		color.a = 0;
		GetComponent<Renderer>().material.color = color;
	}

	public virtual void  Update()
	{
		CustomFunctions.BlueHighlight(gameObject);
		if (((PopUpImage) popUp.GetComponent(typeof(PopUpImage))).fadeActive)
		{
			gameObject.GetComponent<Collider2D>().enabled = true;
			CustomFunctions.Fade(gameObject, 1f, 0.05f);
			if (CustomFunctions.IsPressedUp(gameObject))
			{
				((PopUpImage) popUp.GetComponent(typeof(PopUpImage))).fadeActive = false;
				 ((AudioSource) this.GetComponent(typeof(AudioSource))).Play();
			}

		}
		else
		{
			// The collider is switched off while the button is hidden, so taps never register on
			// it while it cannot be seen.
			gameObject.GetComponent<Collider2D>().enabled = false;
			CustomFunctions.Fade(gameObject, 0f, 0.05f);
		}
	}
}
