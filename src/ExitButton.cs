/*
 * Runs the menu-bar exit button. Outside the HUB and EndScreen scenes, a tap, Escape or the quit
 * flag plays a sound and loads a scene chosen by the current one. On each scene load the button
 * swaps in a sprite for the app's language.
 */
using System;
using UnityEngine;

[Serializable]
public class ExitButton : MonoBehaviour
{
	public bool flash;

	public bool setLanguage;

	public bool quit;

	public virtual void Update()
	{
		if (Application.loadedLevelName != "HUB" && Application.loadedLevelName != "EndScreen")
		{
			CustomFunctions.BlueHighlight(gameObject);
			if ((CustomFunctions.IsPressedUp(gameObject) || Input.GetKeyDown(KeyCode.Escape)) || quit)
			{
				GetComponent<AudioSource>().Play();
				Resources.UnloadUnusedAssets();
				if (Application.loadedLevelName == "Observation")
				{
					((AppManager)GameObject.Find("AppManager").GetComponent(typeof(AppManager))).planeIndex = 5;
					Application.LoadLevelAsync("EnemyPlaneClickThrough");
				}
				else if (Application.loadedLevelName == "MultiMedia" || Application.loadedLevelName == "3DGame" || Application.loadedLevelName == "ClothingPara")
				{
					GameObject.Find("AppManager").SendMessage("SetBack", true);
					// Hands the current planeIndex to AppManager before HUB starts loading.
					GameObject.Find("AppManager").SendMessage("SetLastLevelPlayed", ((AppManager)GameObject.Find("AppManager").GetComponent(typeof(AppManager))).planeIndex);
					Application.LoadLevelAsync("HUB");
				}
				else if (Application.loadedLevelName != "HUB" && Application.loadedLevelName != "EnglishFrench")
				{
					Application.LoadLevelAsync("MultiMedia");
				}
				quit = false;
			}
		}
	}

	public virtual void OnLevelWasLoaded(int level)
	{
		string language = ((AppManager)GameObject.Find("AppManager").GetComponent(typeof(AppManager))).language;
		// setLanguage limits the sprite swap to once per object, and no swap happens while
		// AppManager's language is empty.
		if (language != string.Empty && !setLanguage)
		{
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = Resources.Load("MenuBar/" + language + "/" + gameObject.name, typeof(Sprite)) as Sprite;
			setLanguage = true;
		}
	}
}
