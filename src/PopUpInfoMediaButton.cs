/*
 * A pop-up info icon that fades in from transparent, shows its first child's text when released,
 * and grows or shrinks with the Slider on InfoText. Die fades it out and disables its collider,
 * and Update destroys it once the fade has taken its alpha below 0.05. The child text calls
 * SetHighLight back to swap between the two icon sprites.
 */
using System;
using UnityEngine;

[System.Serializable]
public class PopUpInfoMediaButton : MonoBehaviour {
	
	public GameObject childText;
	public float alpha;
	public GameObject slider;
	public Vector3 tempColor;
	public bool highLight;
	public bool setHighLight;
	
	public virtual void Main()
	{
		
	}
	
	public virtual void Start()
	{
		slider = GameObject.Find("InfoText");
		childText = (gameObject.transform.GetChild(0)).gameObject;
		
		Color tempColor;
		tempColor = GetComponent<Renderer>().material.color;	
		tempColor.a = 0;
		GetComponent<Renderer>().material.color = tempColor;
		
		// A target alpha of 1 against a material alpha of 0 makes the icon fade in.
		alpha = 1;
	}
	
	public virtual void Update()
	{
		CustomFunctions.BlueHighlight(this.gameObject);
		
		bool sliderIn;
		
		sliderIn = !(slider.GetComponent(typeof(Slider)) as Slider).sliderIsIn;
		
		CustomFunctions.Fade(this.gameObject, this.alpha, 0.1f);
		

		if(GetComponent<Renderer>().material.color.a < 0.05f)
			{
				Destroy(this.gameObject);
			}
		
		if(CustomFunctions.IsPressedUp(this.gameObject))
			{

				// SendMessage runs at once, so if this button is one of the two named ones, its
				// own text is closed and then reopened by ScaleUp.
				GameObject.Find("PopUpInfoButton1").transform.GetChild(0).gameObject.SendMessage("ScaleDown");
				GameObject.Find("PopUpInfoButton2").transform.GetChild(0).gameObject.SendMessage("ScaleDown");
				childText.SendMessage("ScaleUp");
			}
		
		// Shown at full size only while sliderIsIn is true; otherwise it shrinks toward zero.
		if(sliderIn == false)
			transform.localScale = CustomFunctions.LerpEaseVector(transform.localScale, new Vector3(1,1,1), 0.1f);
		else
			transform.localScale = CustomFunctions.LerpEaseVector(transform.localScale, new Vector3(0,0,0), 0.1f);
		
		
	}
	
	public virtual void SetHighLight (bool HighLight)
	{
		// True means the text has closed, so the full icon returns; false shows the lighter icon
		// while the text is open.
		if(HighLight)
			{
				CustomFunctions.BlueHighlight(this.gameObject);
				(GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = Resources.Load("MultiMedia/icon", typeof(Sprite)) as Sprite;
			}
		else
			{
				(GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = Resources.Load("MultiMedia/iconLighter", typeof(Sprite)) as Sprite;
			}
			
	
	}
	
	public virtual void Die ()
	{
		alpha = 0;
		GetComponent<Collider2D>().enabled = false;
		
		childText.SendMessage("ScaleDown");
	}
}
