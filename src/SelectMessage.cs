/*
 * The object starts fully transparent and waits just over one second. After that it fades toward
 * targetAlpha 1 in steps of 0.05 each frame.
 */
using UnityEngine;

public class SelectMessage : MonoBehaviour 
{
	public float timer;
	public float targetAlpha;
	
	public virtual void Start()
	{
		targetAlpha = 1;
		float currentAlpha = 0;
		Color tempColor = GetComponent<Renderer>().material.color;
		tempColor.a = currentAlpha;
		GetComponent<Renderer>().material.color = tempColor;
	}
	
	public virtual void Update()
	{
		if(timer <= 1) 
			timer+=Time.deltaTime;
		else
		{
			CustomFunctions.Fade(gameObject, targetAlpha, 0.05f);
		}
	}
}
