/*
 * Slides a subtitle toward x = 0 when the broadcast pop-up number matches its own, and toward x =
 * -11 otherwise, easing each frame.
 */
using System;

using UnityEngine;

[Serializable]
public class SubTitleGround : MonoBehaviour
{
	public int popUpNum;

	public int titleNum;

	public virtual void Start()
	{
		// The ninth character of the object name must be a digit.
		titleNum = int.Parse(gameObject.name.Substring(8, 1));
	}

	public virtual void Update()
	{
		Vector3 position;
		if (popUpNum == titleNum)
		{
			position = transform.position;
			position.x = CustomFunctions.LerpEase(transform.position.x, 0, 0.05f);
			transform.position = position;
		}
		else
		{
			position = transform.position;
			position.x = CustomFunctions.LerpEase(transform.position.x, -11, 0.05f);
			transform.position = position;
		}
	}

	public virtual void SetPopUp(int PopUpNum)
	{
		popUpNum = PopUpNum;
	}
}
