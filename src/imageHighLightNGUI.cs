/*
 * In Awake this reads a plane number from its name and sets the picture up from PlayerPrefs
 * completion flags. A locked entry loses its collider. An unlocked one that isn't finished gets
 * border overlays and snaps its small sprite. A finished one gets a check and a select message.
 */
using UnityEngine;

public class imageHighLightNGUI : MonoBehaviour 
{
	public float timer;
	public bool planeOpen;
	public int planeNum;
	public Shader grayScaleShader;
	
	public virtual void Awake()
	{
		int currentPlane = GameObject.Find("AppManager").GetComponent<AppManager>().planeIndex;
		// This reads the seventh character of the name as one digit.
		planeNum = int.Parse(gameObject.name.Substring(6,1));
		
		int completed = PlayerPrefs.GetInt("completedScenes" + planeNum);
		if (completed == 0)
			SpawnXIcon();
		else
		{
			// A set flag for planeNum means this entry is unlocked. An unset flag for planeNum+1
			// means it isn't finished yet. Plane 9 gets no icon.
			if (planeNum < 9)
				if (PlayerPrefs.GetInt("completedScenes" + (planeNum+1)) == 0)
					SpawnNextIcon();
				else
					SpawnCheckIcon();
			planeOpen = true;
		}
	}
	public virtual void SpawnNextIcon()
	{
		print("OK");
		// SmallSprite plus planeNum must exist in the scene to receive SetSnap.
		GameObject.Find("SmallSprite" + planeNum).SendMessage("SetSnap");
		GameObject tempBorder = (GameObject)Instantiate(Resources.Load("HUB/Overlay1") as GameObject, transform.position, transform.rotation);
		tempBorder.GetComponent<Renderer>().sortingOrder = 5;
		tempBorder.transform.parent = gameObject.transform.parent;
		
		// The border at order 5 and the overlay at order 6 stack above the picture. Parenting them
		// keeps them with it.
		GameObject tempOverlay = (GameObject)Instantiate(Resources.Load("HUB/Overlay2") as GameObject, transform.position, transform.rotation);
		tempOverlay.GetComponent<Renderer>().sortingOrder = 6;
		tempOverlay.transform.parent = gameObject.transform.parent;
	}
	public virtual void SpawnCheckIcon()
	{
		GameObject temp = (GameObject)Instantiate(Resources.Load("HUB/check") as GameObject, transform.position, transform.rotation);
		temp.GetComponent<Renderer>().sortingOrder = 5;
		temp.transform.parent = gameObject.transform.parent;
		
		GameObject temp2 = (GameObject)Instantiate(Resources.Load("HUB/SelectMessage") as GameObject, transform.position, transform.rotation);
		temp2.transform.parent = gameObject.transform.parent;
		
	}
	public virtual void SpawnXIcon()
	{
		// This object needs a 3D Collider.
		gameObject.GetComponent<Collider>().enabled = false;
		
		planeOpen = false;
	}
}
