/*
 * Each frame shows the close sprite while the Slider on InfoText reports slideOut and the open
 * sprite otherwise, loading it from the current scene's language folder.
 */
using System;
using UnityEngine;

[System.Serializable]
public class OpenCloseMessage : MonoBehaviour {
	
	public GameObject slider;
	public string language;

	public virtual void Main()
	{
		
	}
	
	public virtual void Start()
	{
		slider = GameObject.Find("InfoText");
		// The language is read only once here, so later changes to the AppManager language are not
		// picked up.
		language = (GameObject.Find("AppManager").GetComponent(typeof(AppManager)) as AppManager).language;
	}
	
	public virtual void Update()
	{
		bool valSlider;
		
		valSlider = (slider.GetComponent(typeof(Slider)) as Slider).slideOut;
		
		if(valSlider)
			{
				(this.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = Resources.Load(Application.loadedLevelName+"/"+language+"/close",typeof(Sprite)) as Sprite;
			}
		else
			{
				(this.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = Resources.Load(Application.loadedLevelName+"/"+language+"/open",typeof(Sprite)) as Sprite;
			}
	}
}
