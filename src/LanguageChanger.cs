/*
 * On Awake, replaces this object's sprite with the resource at the path scene name / AppManager
 * language / object name, so each scene's art is picked per language.
 */
using System;
using UnityEngine;

[System.Serializable]
public class LanguageChanger : MonoBehaviour {
	
	public virtual void Main()
	{
		
	}
	
	public virtual void Awake()
	{
		string language = (GameObject.Find("AppManager").GetComponent(typeof(AppManager)) as AppManager).language;
		(this.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = Resources.Load(Application.loadedLevelName+"/"+language+"/"+this.gameObject.name,typeof(Sprite)) as Sprite;
	}
}
