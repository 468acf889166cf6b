/*
 * An empty behaviour whose Start and Update have no effect when attached.
 */
using System;
using UnityEngine;
[System.Serializable]
public class SmallMedal : MonoBehaviour
{
	public virtual void  Start()
	{
		
	}
	public virtual void  Update()
	{
		
	}
}
