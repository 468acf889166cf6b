/*
 * A pop-up text that starts hidden at zero scale in a fixed position, then each frame fades toward
 * alpha and eases toward targetScale. ScaleUp and ScaleDown set those targets and tell the parent
 * to swap its icon.
 */
using System;
using UnityEngine;

[System.Serializable]
public class PopUpInfoMediaText : MonoBehaviour {
	
	public Vector3 targetScale;
	
	public float alpha;
	
	public virtual void Main()
	{
		
	}
	
	public virtual void Start()
	{
		Color tempColor;
		tempColor = GetComponent<Renderer>().material.color;	
		tempColor.a = 0;
		GetComponent<Renderer>().material.color = tempColor;
		
		transform.localScale = new Vector3(0,0,0);
		transform.position = new Vector3(0,-0.26f, -0.8f);
	}
	
	public virtual void Update()
	{
		CustomFunctions.Fade(this.gameObject, this.alpha, 0.05f);
		
		transform.localScale = CustomFunctions.LerpEaseVector(transform.localScale, this.targetScale, 0.05f);
	}
	
	public virtual void ScaleUp ()
	{
		alpha = 1;
		
		targetScale = new Vector3(1.4f,1.4f,1);
		
		GetComponent<AudioSource>().Play();
		
		// The parent needs a SetHighLight receiver, or SendMessage reports an error.
		transform.parent.SendMessage("SetHighLight",false);
	}
	
	public virtual void ScaleDown ()
	{
		alpha = 0;
		targetScale = new Vector3(0,0,0);
		
		transform.parent.SendMessage("SetHighLight",true);
	}
}
