/*
 * Plays the language-specific captain video full screen, cancellable by input, then loads HUB; on
 * handheld devices playback pauses Unity, so the load follows the movie.
 */
using System;
using UnityEngine;

[System.Serializable]
public class GUIManual : MonoBehaviour {
	
	public virtual void Main()
	{
		
	}
	
	public virtual void Start()
	{
		string language = (GameObject.Find("AppManager").GetComponent(typeof(AppManager)) as AppManager).language;
		Handheld.PlayFullScreenMovie(language+"/CaptainTalking.m4v",Color.black,FullScreenMovieControlMode.CancelOnInput);
		Application.LoadLevel("HUB");
	}
	
	public virtual void Update ()
	{
	}
}
