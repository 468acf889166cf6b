/*
 * A pulsing, highlighted button. When it is released while the Slider on InfoText reports
 * sliderIsIn, it passes its direction string to the SpriteFrames on Plane, plays its sound, closes
 * both pop-up info texts and dips to 80% size. Its scale then eases back to the size captured in
 * Start. While sliderIsIn is false, it eases toward zero instead.
 */
using UnityEngine;

[System.Serializable]
public class ButtonMulti : MonoBehaviour
{
	public int movementAount;
	public string direction;
	public float timer;
	public Vector3 orgSize;
	public GameObject slider;
	public float pingPong;
	public virtual void Main ()
	{
	}
	
	public virtual void Start ()
	{
		orgSize = transform.localScale;
		slider = GameObject.Find("InfoText");
	}
	
	public virtual void Update ()
	{
		CustomFunctions.BlueHighlight(this.gameObject);
		CustomFunctions.Fade(this.gameObject,pingPong,0.1f);
		// Ranges from 0.6 to 1.0 over a four-second cycle; it is computed after Fade, so Fade uses
		// the previous frame's value.
		pingPong = (Mathf.PingPong(Time.time/5,0.4f)+0.6f);
		
		bool sliderIn;
		
		sliderIn = !(slider.GetComponent(typeof(Slider)) as Slider).sliderIsIn;
		
		if(CustomFunctions.IsPressedUp(gameObject) && sliderIn == false)
			{
				(GameObject.Find("Plane").GetComponent(typeof(SpriteFrames)) as SpriteFrames).direction = direction;
				GetComponent<AudioSource>().Play();
				// Gives press feedback; the ease below grows it back to orgSize over the following
				// frames.
				transform.localScale = orgSize*0.8f;
				
				if(GameObject.Find("PopUpInfoButton1") != null)
				GameObject.Find("PopUpInfoButton1").transform.GetChild(0).gameObject.SendMessage("ScaleDown");
				if(GameObject.Find("PopUpInfoButton2") != null)
				GameObject.Find("PopUpInfoButton2").transform.GetChild(0).gameObject.SendMessage("ScaleDown");
			}
		
		if(sliderIn == false)
				transform.localScale = CustomFunctions.LerpEaseVector(transform.localScale, orgSize, 0.1f);
		else
				transform.localScale = CustomFunctions.LerpEaseVector(transform.localScale, new Vector3(0,0,0), 0.1f);
		
		
	}
}
