using System;
using UnityScript.Lang;
using UnityEngine;
[System.Serializable]
public class AppManager : MonoBehaviour
{
	[NonSerialized]
	private static AppManager instance;
	/// <summary>
	/// Used by other scripts as a folder name in Resources and movie paths.
	/// </summary>
	public string language;
	public int planeIndex;
	public int planeIndexMax;
	/// <summary>
	/// UnityScript Array is untyped, so its elements must be cast when read.
	/// </summary>
	public UnityScript.Lang.Array planeList = new UnityScript.Lang.Array();
	public bool touchEnded;

	//persist variables for tween screens.
	public Vector3 tempPos;
	public bool setTempPos;
	public bool resetTempPos;
	public UnityScript.Lang.Array completedScenes = new UnityScript.Lang.Array();
	public bool ignoreTouch;

	public bool sendMessageBool;
	public int lastPlayedLevel;

	public bool spotterMission = true;


	public static AppManager GetInstance(){
		return instance;
	}
}
