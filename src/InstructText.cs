/*
 * Shows an instruction sprite for the current mode while the plane's tilt is off and hides it
 * while tilt is on. Alpha is faded each frame toward targetAlpha. The mode arrives through
 * setMode.
 */
using UnityEngine;

[System.Serializable]
public class InstructText:MonoBehaviour
{
	public GameObject planeMode;
	public bool fadeOut;
	public string mode;
	public int targetAlpha;
	public bool tiltActive;
	public string language;
	public bool spriteHasBeenSet;
	public void Start ()
	{
	    language=((AppManager)GameObject.Find("AppManager").GetComponent(typeof(AppManager))).language;
		var color=GetComponent<Renderer>().material.color;
		color.a=0;
		GetComponent<Renderer>().material.color=color;
		planeMode=GameObject.Find("Plane");
		targetAlpha=0;
	}
	 public void Update ()
 {
		 tiltActive=((PlaneController)planeMode.GetComponent(typeof(PlaneController))).tiltActive;
		 CustomFunctions.Fade(gameObject,targetAlpha,0.1f);
		 if(tiltActive==true)
		 {
		     // Clearing the flag makes the sprite reload the next time the text is shown, so a
		     // mode change only shows a new sprite after tilt has been active.
		     targetAlpha=0;
			 spriteHasBeenSet=false;
		 }else if(mode!=string.Empty)
		 {
	         targetAlpha=1;
	         if(!(spriteHasBeenSet))
	         {
	            GetComponent<SpriteRenderer>().sprite=(Resources.Load("Technology/"+language+"/startText"+mode,typeof(Sprite))as Sprite);
				spriteHasBeenSet=true;
	         }
		 }
	 }

		public void setMode (string Mode)
	{
		mode=Mode;
	}
}
