/*
 * Eases an object's material alpha toward a target that starts transparent and changes through
 * SetFade messages, such as those InfoPopUp sends.
 */
using System;
using UnityEngine;

[Serializable]
public class TouchMessage : MonoBehaviour
{
	public float targetAlpha;

	public virtual void Start()
	{
		Color color = GetComponent<Renderer>().material.color;
		color.a = 0;
		GetComponent<Renderer>().material.color = color;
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
