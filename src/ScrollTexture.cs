/*
 * Sets the main texture's horizontal offset to -time*scrollSpeed each frame. Repeat wrapping lets
 * the growing offset tile instead of clamping at the edge.
 */
using UnityEngine;

[System.Serializable]
public class ScrollTexture:MonoBehaviour
{
	public float scrollSpeed;
	public float offset;
	public void Start ()
	{
		GetComponent<Renderer>().material.mainTexture.wrapMode=TextureWrapMode.Repeat;
	}
	 public void Update ()
	{
		var scrollOffset=(Time.time*scrollSpeed);
		GetComponent<Renderer>().material.SetTextureOffset("_MainTex",new Vector2(-scrollOffset,0));
	}
}
