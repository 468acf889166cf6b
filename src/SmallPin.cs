/*
 * A pin image that starts transparent. Once SetSprite assigns a smallpin sprite from
 * AircraftTypes, each frame passes alpha 1 and a rate of 0.05 to CustomFunctions.Fade.
 */
using System;
using UnityEngine;
[System.Serializable]
public class SmallPin : MonoBehaviour
{
	public float alpha;
	public virtual void  Start()
	{
		alpha = 0;
		Color color = GetComponent<Renderer>().material.color;
		color.a = 0;
		GetComponent<Renderer>().material.color = color;
	}

	public virtual void  Update()
	{
		CustomFunctions.Fade(gameObject, alpha, 0.05f);
	}

	public virtual void  SetSprite( int num)
	{
		alpha = 1;
		((SpriteRenderer) GetComponent(typeof(SpriteRenderer))).sprite = Resources.Load("AircraftTypes/smallpin" + num, typeof(Sprite)) as Sprite;
		// Alpha is reset to 0 so each new sprite fades in from transparent rather than appearing
		// at once.
		Color color = GetComponent<Renderer>().material.color;
		color.a = 0;
		GetComponent<Renderer>().material.color = color;
	}
}
