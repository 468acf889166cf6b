using System;

using UnityEngine;
using UnityScript.Lang;

[Serializable]
public class SubTitleGround : MonoBehaviour
{
	public int popUpNum;

	public int titleNum;

	public virtual void Start()
	{
		// The ninth character of the name must be a digit and is matched against the number sent
		// by SetPopUp.
		titleNum = int.Parse((gameObject).name.Substring(8, 1));
	}

	public virtual void Update()
	{
		float x;
		Vector3 position;
		// The matching subtitle eases to x = 0 and all others ease back to x = -11, with factor
		// 0.05 each frame.
		if (popUpNum == titleNum)
		{
			float num = CustomFunctions.LerpEase(transform.position.x, 0, 0.05f);
			position = transform.position;
			float x2;
			position.x = x2 = num;
			Vector3 vector;
			transform.position = vector = position;
		}
		else
		{
			float num2 = CustomFunctions.LerpEase(transform.position.x, -11, 0.05f);
			position = transform.position;
			float x3;
			position.x = x3 = num2;
			Vector3 vector2;
			transform.position = vector2 = position;
		}
	}

	public virtual void SetPopUp(int PopUpNum)
	{
		popUpNum = PopUpNum;
	}
}
