/*
 * When released, sends ScaleUp to this object's first child, which Start finds once.
 */
using System;
using UnityEngine;

[System.Serializable]
public class PopUpInfo : MonoBehaviour {
	
	public GameObject childText;
	
	public virtual void Main()
	{
		
	}
	
	public virtual void Start()
	{
		childText = (gameObject.transform.GetChild(0)).gameObject;	
	}
	
	public virtual void Update()
	{
		if(CustomFunctions.IsPressedUp(this.gameObject))
			{
				childText.SendMessage("ScaleUp");
			}
	}
}
