/*
 * Turns a tap on one of the item buttons into a change of the sliding info panel. The first tap
 * slides the panel out and loads that item's title and pictures. A tap on a different item while
 * the panel is out starts a refresh that spans several frames: the panel slides in, the images are
 * swapped once it reports it is in, and it slides back out. Taps are ignored while the pop-up
 * image is fading or a refresh is under way.
 */
using System;
using UnityEngine;
[System.Serializable]
public class BackgroundButton : MonoBehaviour
{
	public Vector3 wp;
	public Vector2 touchPos;
	public int currentSelection;
	public bool popUpActive;
	public GameObject popUp;
	public string language;
	public bool refreshSlider;
	public GameObject infoText;
	public GameObject scroll;
	public GameObject PopUpImageObj;
	public bool moveItIn;
	public virtual void  Start()
	{
		infoText = GameObject.Find("InfoText");
		scroll = GameObject.Find("Scroll");
		PopUpImageObj = GameObject.Find("PopUpImage");
		language = (GameObject.Find("AppManager").GetComponent(typeof(AppManager)) as AppManager).language;
		// The item index is the single character at position 16 of the object's name, so only
		// indices 0 to 9 can be expressed, and a name shorter than 17 characters throws here.
		currentSelection = int.Parse(gameObject.name.Substring(16, 1));
	}

	public virtual void  Update()
	{
		CustomFunctions.BlueHighlight(gameObject);
		if (CustomFunctions.IsPressedUp(gameObject) && (((PopUpImage) PopUpImageObj.GetComponent(typeof(PopUpImage))).fadeActive == false) && (((Slider) infoText.GetComponent(typeof(Slider))).isRefreshing == false))
		{
			if (!(((Slider) infoText.GetComponent(typeof(Slider))).slideOut) && !refreshSlider)
			{
				((Slider) infoText.GetComponent(typeof(Slider))).slideOut = true;
				((SpriteRenderer) GameObject.Find("selectAnItem").GetComponent(typeof(SpriteRenderer))).sprite = Resources.Load("ClothingPara/" + language + "/itemName" + currentSelection, typeof(Sprite)) as Sprite;
				loadNewImages();
			}
			else if (((imageArtifact) GameObject.Find("picture0").GetComponent(typeof(imageArtifact)) as imageArtifact).tempArtifactNum != currentSelection)
			{
				// This is reached only when the panel is already out and picture0 holds a
				// different item, so tapping the item already shown does nothing. Update then
				// calls RefreshSlider every frame until that method clears the flag.
				refreshSlider = true;
				moveItIn = true;
				GameObject.Find("selectAnItem").SendMessage("changeTitle", currentSelection);
			}
			GetComponent<AudioSource>().Play();
		}

		if (refreshSlider)
			RefreshSlider();
	}
	/// <summary>
	/// Phase one holds slideOut false until the panel reports sliderIsIn, then loads the new images
	/// and sets slideOut again. Phase two waits for sliderIsOut and then releases isRefreshing,
	/// which the tap test in Update also reads.
	/// </summary>
	public virtual void  RefreshSlider()
	{
		((Slider) infoText.GetComponent(typeof(Slider))).isRefreshing = true;
		if (moveItIn)
			((Slider) infoText.GetComponent(typeof(Slider))).slideOut = false;
		if (((Slider) infoText.GetComponent(typeof(Slider))).sliderIsIn)
		{
			loadNewImages();
			moveItIn = false;
			((Slider) infoText.GetComponent(typeof(Slider))).slideOut = true;
		}
		if (!moveItIn && (((Slider) infoText.GetComponent(typeof(Slider))).sliderIsOut))
		{
			refreshSlider = false;
			((Slider) infoText.GetComponent(typeof(Slider))).isRefreshing = false;
		}


	}
	public virtual void  loadNewImages(){
		//propagate changes to clothing images
		GameObject[] pictureButtons = GameObject.FindGameObjectsWithTag("picButton");
		for (int i = 0; i < pictureButtons.Length; i++)
		{
			pictureButtons[i].SendMessage("LoadCorrectImage", currentSelection);
		}
		// The scroll strip goes back to x 0 before the new limits apply, so each newly loaded item
		// starts unscrolled.
		Vector3 position = scroll.transform.position;
		position.x = 0;
		scroll.transform.position = position;
		// Items 0 to 2 share the same limits. Items 3 and 4 scroll further, for example item 4 to
		// a maxScroll of -6.5 with a hard stop at -30. Any other index keeps the previous limits.
		switch (currentSelection)
		{
		case 0:
			((Scroll) scroll.GetComponent(typeof(Scroll))).maxScroll = 0;
			((Scroll) scroll.GetComponent(typeof(Scroll))).hardLimitMin = -20;
			((Scroll) scroll.GetComponent(typeof(Scroll))).hardLimitMax = 20;
			break;
		case 1:
			((Scroll) scroll.GetComponent(typeof(Scroll))).maxScroll = 0;
			((Scroll) scroll.GetComponent(typeof(Scroll))).hardLimitMin = -20;
			((Scroll) scroll.GetComponent(typeof(Scroll))).hardLimitMax = 20;
			break;
		case 2:
			((Scroll) scroll.GetComponent(typeof(Scroll))).maxScroll = 0;
			((Scroll) scroll.GetComponent(typeof(Scroll))).hardLimitMin = -20;
			((Scroll) scroll.GetComponent(typeof(Scroll))).hardLimitMax = 20;
			break;
		case 3:
			((Scroll) scroll.GetComponent(typeof(Scroll))).maxScroll = -2.5f;
			((Scroll) scroll.GetComponent(typeof(Scroll))).hardLimitMin = -25;
			((Scroll) scroll.GetComponent(typeof(Scroll))).hardLimitMax = 20;
			break;
		case 4:
			((Scroll) scroll.GetComponent(typeof(Scroll))).maxScroll = -6.5f;
			((Scroll) scroll.GetComponent(typeof(Scroll))).hardLimitMin = -30;
			((Scroll) scroll.GetComponent(typeof(Scroll))).hardLimitMax = 20;
			break;

		}
	}
}
