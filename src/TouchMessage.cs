using System;
using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class TouchMessage : MonoBehaviour
{
	public float targetAlpha;

	public virtual void Start()
	{
		// Starts transparent. SetFade sets the alpha that Update fades toward.
		int num = 0;
		Color color = GetComponent<Renderer>().material.color;
		float a;
		color.a = a = num;
		Color color2;
		GetComponent<Renderer>().material.color = color2 = color;
	}

	public virtual void Update()
	{
		CustomFunctions.Fade(gameObject, targetAlpha, 0.05f);
	}

	public virtual void SetFade(float TargetAlpha)
	{
		targetAlpha = TargetAlpha;
	}
}
