/*
 * Sets an object's material fully transparent at start, then fades it toward full opacity every
 * frame.
 */
using System;
using UnityEngine;

[Serializable]
public class FadeIn : MonoBehaviour
{
	public virtual void Start()
	{
		Color color = gameObject.GetComponent<Renderer>().material.color;
		color.a = 0;
		gameObject.GetComponent<Renderer>().material.color = color;
	}

	public virtual void Update()
	{
		CustomFunctions.Fade(gameObject, 1, 0.05f);
	}
}
