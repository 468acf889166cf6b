/*
 * Turns a ground marker into a tap target that starts invisible. A tap opens the info pop-up with
 * the marker's number and fades in the marker and every sibling.
 */
using System;
using UnityEngine;

[Serializable]
public class GroundButton : MonoBehaviour
{
	public GameObject popUp;

	public int nameNum;

	public float targetAlpha;

	public virtual void Start()
	{
		Color color = GetComponent<Renderer>().material.color;
		color.a = 0;
		GetComponent<Renderer>().material.color = color;
		popUp = GameObject.Find("InfoPopUp");
		// The seventh character of the object name must be a digit; it becomes the pop-up number.
		nameNum = int.Parse(gameObject.name.Substring(6, 1));
	}

	public virtual void Update()
	{
		if (CustomFunctions.IsPressedUp(gameObject))
		{
			GetComponent<AudioSource>().Play();
			popUp.SendMessage("PopUp", nameNum);
			targetAlpha = 1;
			foreach (Transform child in transform.parent)
			{
				((GroundButton)child.GetComponent(typeof(GroundButton))).targetAlpha = 1;
			}
		}
		CustomFunctions.Fade(gameObject, targetAlpha, 0.05f);
	}
}
