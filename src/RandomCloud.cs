/*
 * Moves a cloud rightward after setStart and parks it past x = 15. After a random wait it jumps
 * back to x = -15 with a random speed between 0.6 and 1.
 */
using System;
using UnityEngine;

[Serializable]
public class RandomCloud : MonoBehaviour
{
	public float goalTriggerX;

	public float randomTime;

	public float speed;

	public bool start;

	public Vector2 ramdomRange;

	public Vector2 ramdomRangeStart;

	public float timer;

	public virtual void Start()
	{
		goalTriggerX = 15;
	}

	public virtual void Update()
	{
		if (start)
		{
			if (transform.position.x > goalTriggerX)
			{
				timer += Time.deltaTime;
				if (timer > randomTime)
				{
					SetCloudRandom();
				}
			}
			else
			{
				transform.Translate(speed * Time.deltaTime, 0, 0);
			}
		}
	}

	public virtual void SetCloudRandom()
	{
		randomTime = UnityEngine.Random.Range(ramdomRange.x, ramdomRange.y);
		Vector3 position = transform.position;
		position.x = -goalTriggerX;
		transform.position = position;
		speed = UnityEngine.Random.Range(0.6f, 1f);
		timer = 0;
	}

	public virtual void setStart()
	{
		start = true;
		// Until the first SetCloudRandom fires, the cloud moves at its serialized speed and waits
		// against its serialized randomTime.
		Invoke("SetCloudRandom", UnityEngine.Random.Range(ramdomRangeStart.x, ramdomRangeStart.y));
	}
}
