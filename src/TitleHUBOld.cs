/*
 * This title slides to x = -0.5 when the number from GoOnScreen matches the digit in its name.
 * Otherwise it slides to x = -15, easing 5 percent per frame.
 */
using UnityEngine;

public class TitleHUBOld : MonoBehaviour
{
	public int NumFromWheel;
	public int NumFromName;
	public float startPosX;
	
	public virtual void Start()
	{
		// This reads the sixth character as one digit, so "title3" gives 3. The name needs at
		// least six characters.
		NumFromName = int.Parse(gameObject.name.Substring(5,1));
		startPosX = transform.position.x;
	}
	public virtual void Update()
	{
		if(NumFromName == NumFromWheel)
			transform.position = new Vector3(CustomFunctions.LerpEase(transform.position.x, -.5f, 0.05f), transform.position.y, transform.position.z);
		else
			transform.position = new Vector3(CustomFunctions.LerpEase(transform.position.x, -15, 0.05f), transform.position.y, transform.position.z);
	}
	public virtual void GoOnScreen(int Name)
	{
		NumFromWheel = Name;
	}
}
