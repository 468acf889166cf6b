/*
 * Outside the HUB scene this acts as a home button. It highlights itself; on release it plays a
 * sound, tells the AppManager to go back and record the current plane, then loads HUB
 * asynchronously. After each scene load it sets a sprite for the current language.
 */
using UnityEngine;

public class HomeButton : MonoBehaviour
{
	public bool flash;
	public bool setLanguage;
	
	public virtual void Update()
	{
		string currentLevel = Application.loadedLevelName;
		// In the HUB scene the button neither highlights nor responds.
		if(currentLevel != "HUB")
		{
			CustomFunctions.BlueHighlight(gameObject);
			if(CustomFunctions.IsPressedUp(gameObject))
			{
				GetComponent<AudioSource>().Play();
				Resources.UnloadUnusedAssets();
				GameObject.Find("AppManager").SendMessage("SetBack", true);
				GameObject.Find("AppManager").SendMessage("SetLastLevelPlayed", GameObject.Find("AppManager").GetComponent<AppManager>().planeIndex);
				Application.LoadLevelAsync("HUB");
			}
		}
	}
	public virtual void OnLevelWasLoaded(int level)
	{
		string currentLanguage = GameObject.Find("AppManager").GetComponent<AppManager>().language;
		// setLanguage makes the sprite swap happen only once. An empty language keeps the existing
		// sprite. The sprite path is MenuBar/language/object name.
		if(currentLanguage != string.Empty && !setLanguage)
		{
			((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = Resources.Load("MenuBar/" + currentLanguage + "/" + this.gameObject.name, typeof(Sprite)) as Sprite;
			setLanguage = true;
		}
	}
}
