/*
 * Swaps the caption image. changeTitle stores a selection and sets change, and the title fades
 * out. Once the InfoText object's Slider reports sliderIsIn, the item-name sprite for that
 * selection and language is loaded and the title fades back in.
 */
using UnityEngine;

[System.Serializable]
public class Title : MonoBehaviour{
	
	public GameObject slider;
	public string language;
	public bool change;
	public float currentSelection;
	
	public virtual void  Start (){
		slider = GameObject.Find("InfoText");
		language = GameObject.Find("AppManager").GetComponent<AppManager>().language;
		}
	public virtual void  Update (){
		
		if(change){
		CustomFunctions.Fade(this.gameObject, 0, 0.1f);
			if(slider.GetComponent<Slider>().sliderIsIn){
				// When the selection is set through changeTitle it holds a whole number, so the
				// path reads like "itemName3".
				this.gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load("ClothingPara/"+language+"/itemName"+currentSelection, typeof(Sprite)) as Sprite;
				change = false;
			}	
		}
		else
		CustomFunctions.Fade(this.gameObject, 1, 0.1f);
		
	}
	
	public virtual void changeTitle(int CurrentSelection){
		change = true;
		currentSelection = CurrentSelection;
	}
	
	
}
