/*
 * Starts the button transparent and 10 units below its placed position. Each frame it fades in,
 * eases back up and tints while held. On release it plays a sound and starts loading the "HUB"
 * scene.
 */
using UnityEngine;

public class MenuReturnButton : MonoBehaviour{
	
	public Vector3 targetPos;
	
	public virtual void  Start (){
		
		float alph = 0;
		Color tempColor = this.GetComponent<Renderer>().material.color;
		tempColor.a = alph;
		this.GetComponent<Renderer>().material.color = tempColor;
		
		// targetPos keeps the placed position before the offset; for example, a button placed at y
		// 2 starts at y -8 and eases back to 2.
		targetPos = this.transform.position;
		
		float tempY = this.transform.position.y - 10;
		Vector3 tempV = this.transform.position;
		tempV.y = tempY;
		
		this.transform.position = tempV;
		
	}
	
	public virtual void  Update (){
	
		CustomFunctions.Fade(this.gameObject, 1, 0.005f);
		
		CustomFunctions.BlueHighlight(this.gameObject);
		
		this.transform.position = CustomFunctions.LerpEaseVector(this.transform.position, targetPos, 0.05f);
		
		if(CustomFunctions.IsPressedUp(this.gameObject))
		{
			
			this.GetComponent<AudioSource>().Play();
			
			Resources.UnloadUnusedAssets();
			
			Application.LoadLevelAsync("HUB");
		}
	
	}
}
