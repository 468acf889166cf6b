/*
 * Plays the current language folder's CaptainTalking video full screen, where a tap can cancel it,
 * then loads the 3DGame scene. The width, height and scale fields are not read.
 */
using System;
using UnityEngine;
[System.Serializable]
public class CanadianHistorical : MonoBehaviour
{
	public float originalWidth = 1920;
	public float originalHeight = 1080;
	private Vector3 scale;
	public virtual void  Start()
	{
		string theme = (GameObject.Find("AppManager").GetComponent(typeof(AppManager)) as AppManager).language;
		Handheld.PlayFullScreenMovie(theme + "/CaptainTalking.mp4", Color.black, FullScreenMovieControlMode.CancelOnInput);
		Application.LoadLevel("3DGame");
	}
	public virtual void  Update()
	{
		
	}
}
