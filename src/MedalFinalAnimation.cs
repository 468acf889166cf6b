/*
 * Fades the medal in from transparent while easing its scale from 2 down to 1. Its particle system
 * plays once, when the scale comes within 0.01 of 1.
 */
using UnityEngine;

public class MedalFinalAnimation : MonoBehaviour{
	
	public bool playedParticles;
	
	public virtual void  Start (){
	
	float alph = 0;
	Color tempColor = this.gameObject.GetComponent<Renderer>().material.color;
		tempColor.a = alph;
		this.gameObject.GetComponent<Renderer>().material.color = tempColor;
		
		
		this.transform.localScale = new Vector3(2, 2, 2);
	}
	
	public virtual void  Update (){
	
		CustomFunctions.Fade(this.gameObject, 1, 0.05f);
		
		this.transform.localScale = CustomFunctions.LerpEaseVector(this.transform.localScale, new Vector3(1, 1, 1), 0.05f);
		
		// Easing never reaches exactly 1, so a threshold is needed, and playedParticles stops the
		// particles from replaying.
		if(this.transform.localScale.x < 1.01f && !playedParticles){
			this.gameObject.GetComponent<ParticleSystem>().Play();
			playedParticles = true;
		}
	}
}
