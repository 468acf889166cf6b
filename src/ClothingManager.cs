/*
 * On start it sends SlideOutNext to the NextBar object and caches three scene objects found by
 * name. Each frame it lets the info text take taps only while picture0 has a sprite and the pop-up
 * image is not fading.
 */
using System;
using UnityEngine;
[System.Serializable]
public class ClothingManager : MonoBehaviour
{
	public bool journalMode;
	public GameObject picture0;
	public GameObject PopUpImageObj;
	public GameObject InfoText;
	public virtual void  Start()
	{
		GameObject.Find("NextBar").SendMessage("SlideOutNext");

		picture0 = GameObject.Find("picture0");
		PopUpImageObj = GameObject.Find("PopUpImage");
		InfoText = GameObject.Find("InfoText");

	}

	public virtual void  Update()
	{
		if (((SpriteRenderer) picture0.GetComponent(typeof(SpriteRenderer))).sprite == null || ((PopUpImage) PopUpImageObj.GetComponent(typeof(PopUpImage))).fadeActive)
			InfoText.GetComponent<Collider2D>().enabled = false;
		else
			InfoText.GetComponent<Collider2D>().enabled = true;
	}
}
