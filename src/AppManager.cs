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


	public bool back;
	public bool groundEnemyFinishPath;

	public virtual void Awake()
	{
		instance = this;
		DontDestroyOnLoad(gameObject);
		// No finger has been down yet, so there is no release to test.
		touchEnded = true;
		for (int i = 0; i < 9; i++)
			planeList[i] = "plane" + i;
		planeIndexMax = planeList.length - 1;
	}

	public virtual void Start()
	{
		PlayerPrefs.SetInt("completedScenes0", 1);
	}

	/// <summary>
	/// Records where the finger is while it is down, for CustomFunctions.IsPressedUp on device.
	/// </summary>
	public virtual void Update()
	{
		if (Input.touchCount > 0)
		{
			tempPos = Input.GetTouch(0).position;
			touchEnded = false;
		}
	}

	/// <summary>
	/// A release is tested on the first frame with no touches only, after every Update; one that no object took is dropped.
	/// </summary>
	public virtual void LateUpdate()
	{
		if (Input.touchCount == 0)
			touchEnded = true;
	}

	public virtual void SetBack(bool value)
	{
		back = value;
	}

	public virtual void SetLastLevelPlayed(int level)
	{
		lastPlayedLevel = level;
	}

	public virtual void GroundEnemyFinishPath()
	{
		groundEnemyFinishPath = true;
	}

	public static AppManager GetInstance(){
		return instance;
	}
}
