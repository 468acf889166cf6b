/*
 * Starts invisible and fades its material toward alpha; PictureEnlarge sets alpha to 1 when a
 * picture opens and to 0 when it closes.
 */
using UnityEngine;


[System.Serializable]
public class ClosePictureButton : MonoBehaviour
{
	public float alpha;
	public virtual void Main ()
	{
	}
	
	public virtual void Start ()
	{
		Color tempColor;
		tempColor = GetComponent<Renderer>().material.color;	
		tempColor.a = 0;
		GetComponent<Renderer>().material.color = tempColor;
	}
	
	public virtual void Update ()
	{
		CustomFunctions.Fade(this.gameObject, this.alpha, 0.05f);
	}
}
