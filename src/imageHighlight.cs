/*
 * Each HUB picture moves itself down 35 units and takes its plane number from its name.
 * PlayerPrefs flags then show it as locked (gray with an X), next to play (select message, wheel
 * pointed at it) or done (check plus select message). After one second, releasing an unlocked
 * picture stores its number as the plane index and loads that plane's scene.
 */
using UnityEngine;

public class imageHighlight : MonoBehaviour 
{
	public float timer;
	public bool planeOpen;
	public int planeNum;
	public Shader grayScaleShader;
	
	public virtual void Awake()
	{
		transform.Translate(new Vector3(0,-35,0));
		int currentPlane = GameObject.Find("AppManager").GetComponent<AppManager>().planeIndex;
		// This reads the eighth character of the name as one digit.
		planeNum = int.Parse(gameObject.name.Substring(7,1));
		
		int completed = PlayerPrefs.GetInt("completedScenes" + planeNum);
		if (completed == 0)
			SpawnXIcon();
		else
		{
			// A set flag for planeNum unlocks this picture. An unset flag for planeNum+1 marks it
			// as the next to play. Plane 9 gets neither icon.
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
		// Setting the wheel's index during Awake, before WheelRotation2.Start reads it, makes the
		// wheel open on this plane.
		GameObject.Find("wheelMenu").GetComponent<WheelRotation2>().index = planeNum;
		GameObject temp2 = (GameObject)Instantiate(Resources.Load("HUB/SelectMessage") as GameObject, transform.position, transform.rotation);
		temp2.transform.parent = gameObject.transform.parent;
		
		
	}
	public virtual void SpawnCheckIcon()
	{
		GameObject temp = (GameObject)Instantiate(Resources.Load("HUB/check") as GameObject, transform.position, transform.rotation);
		// The check is shifted (8, 3.5) in local space, away from the picture's center.
		temp.transform.Translate(new Vector3(8,3.5f,0));
		temp.GetComponent<Renderer>().sortingOrder = 5;
		temp.transform.parent = gameObject.transform.parent;
		
		GameObject temp2 = (GameObject)Instantiate(Resources.Load("HUB/SelectMessage") as GameObject, transform.position, transform.rotation);
		temp2.transform.parent = gameObject.transform.parent;
	}
	public virtual void SpawnXIcon()
	{
		((SpriteRenderer)gameObject.GetComponent(typeof(SpriteRenderer))).GetComponent<Renderer>().material.shader = grayScaleShader;
		GameObject temp = (GameObject)Instantiate(Resources.Load("HUB/X") as GameObject, transform.position, transform.rotation);
		temp.GetComponent<Renderer>().sortingOrder = 5;
		temp.transform.parent = gameObject.transform.parent;
		
		planeOpen = false;
	}
	public virtual void isImagedTouched()
	{
		if(CustomFunctions.IsPressedUp(gameObject) && planeOpen)
		{
			// Planes 0 to 6 go through GroundSchool1, plane 7 to ClothingPara and plane 8 to
			// 3DGame. Plane 9 loads nothing.
			if(planeNum < 7)
			{
				GameObject.Find("AppManager").GetComponent<AppManager>().planeIndex = planeNum;
				Resources.UnloadUnusedAssets();
				Application.LoadLevel("GroundSchool1");
			}
			else if(planeNum == 7)
			{
				GameObject.Find("AppManager").GetComponent<AppManager>().planeIndex = planeNum;
				Resources.UnloadUnusedAssets();
				Application.LoadLevel("ClothingPara");
			}
			else if(planeNum == 8)
			{
				GameObject.Find("AppManager").GetComponent<AppManager>().planeIndex = planeNum;
				Resources.UnloadUnusedAssets();
				Application.LoadLevel("3DGame");
			}
		}
	}
	public virtual void Update()
	{
		// Presses during the first second after the scene opens are ignored.
		if(timer <= 1) timer+=Time.deltaTime;
		else isImagedTouched();
	}
}
