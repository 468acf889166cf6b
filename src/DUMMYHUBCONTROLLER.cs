/*
 * At start this grays out picture1 to picture7 and puts an X from Resources/HUB/X on each. Each
 * frame it raycasts from this object and sends the hit picture's number to every title object.
 */
using UnityEngine;

public class DUMMYHUBCONTROLLER : MonoBehaviour 
{
	public Shader grayScaleShader;
	
	public virtual void Start()
	{
		// The loop starts at 1, so picture0 is left as it is. Each picture must exist, or Find
		// returns null.
		for(int i = 1; i < 8; i++)
		{
			GameObject tempObject = GameObject.Find("picture" + i);
			tempObject.GetComponent<SpriteRenderer>().GetComponent<Renderer>().material.shader = grayScaleShader;
			// The X is parented to the picture's parent so it moves with the group. Sorting order
			// 5 draws it on top.
			GameObject temp = (GameObject)Instantiate(Resources.Load("HUB/X") as GameObject, tempObject.transform.position, tempObject.transform.rotation);
			temp.GetComponent<Renderer>().sortingOrder = 5;
			temp.transform.parent = tempObject.transform.parent;
		}
	}
	public virtual void Update()
	{
		RaycastHit2D hitinformation = Physics2D.Raycast(transform.position, transform.forward);
 
		if (hitinformation != null && hitinformation.collider != null)
		{ 	
			// This reads the eighth character of the hit name as one digit, so "picture3" gives 3.
			int temp = int.Parse(hitinformation.collider.gameObject.name.Substring(7,1));
			for(int i = 0; i <= 7 ; i++)
				GameObject.Find("title" + i).SendMessage("GoOnScreen", temp);
	        
		}
	}
}
