/*
 * An empty behaviour with no fields, whose Start and Update do nothing.
 */
using System;
using UnityEngine;
[System.Serializable]
public class BackgroundGrow : MonoBehaviour
{
	public virtual void  Start()
	{
		
	}
	public virtual void  Update()
	{
		
	}
}
