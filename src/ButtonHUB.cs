/*
 * Each frame this highlights the button. On release it gives its direction string to the wheel's
 * WheelRotation2, plays a click and shrinks to 80 percent of its start scale.
 */
using UnityEngine;

public class ButtonHUB : MonoBehaviour 
{
	public int movementAount;
	public string direction;
	public float timer;
	public Vector3 orgSize;
	public GameObject slider;
	
	public virtual void Start()
	{
		orgSize = transform.localScale;
	}
	public virtual void Update() 
	{
		CustomFunctions.BlueHighlight(gameObject);
		if (CustomFunctions.IsPressedUp(gameObject)) 
		{
			GameObject.Find("wheelMenu").GetComponent<WheelRotation2>().direction = direction;
			GetComponent<AudioSource>().Play();
			transform.localScale = orgSize*0.8f;
		}
		// This runs every frame and eases the scale 10 percent of the way toward unit scale, not
		// toward orgSize, so the shrink from a press recovers over several frames.
		transform.localScale = CustomFunctions.LerpEaseVector(transform.localScale, new Vector3(1,1,1), 0.1f);
	}
}
