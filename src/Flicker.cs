/*
 * Fades the object toward a random alpha between 0.4 and 0.8, and picks a new target after a
 * random 0.3 to 0.75 seconds.
 */
using System;
using UnityEngine;
[System.Serializable]
public class Flicker : MonoBehaviour
{
	public float fadeValue = 0;
	public float timer = 0;
	public float timerLimit;
	public virtual void  Start()
	{
		
	}
	public virtual void  Update()
	{
		timer += Time.deltaTime;
		CustomFunctions.Fade(gameObject, fadeValue, 0.05f);
		// With timerLimit left at 0, the first random target is chosen on the first frame.
		if (!(timer <= timerLimit))
		{
			fadeValue = UnityEngine.Random.Range(0.4f, 0.8f);
			timerLimit = UnityEngine.Random.Range(0.3f, 0.75f);
			timer = 0;
		}

	}
}
