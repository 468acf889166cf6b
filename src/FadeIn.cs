using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class FadeIn : MonoBehaviour
{
	/// <summary>
	/// Starts fully transparent, and Update then fades it in to opaque at a rate of 0.05 per frame.
	/// </summary>
	public virtual void Start()
	{
		int num = 0;
		Color color = gameObject.GetComponent<Renderer>().material.color;
		float a;
		color.a = a = num;
		Color color2;
		gameObject.GetComponent<Renderer>().material.color = color2 = color;
	}

	public virtual void Update()
	{
		CustomFunctions.Fade(gameObject, 1, 0.05f);
	}
}
