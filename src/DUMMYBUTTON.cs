/*
 * buttonTouched stores a touch point. Each frame, while the scroll isn't swiped, that point is
 * tested against this object's 2D collider; on a hit, planeNum becomes the AppManager's plane
 * index and GroundSchool1 loads. Setting testBool forces the load without a touch.
 */
using UnityEngine;

public class DUMMYBUTTON : MonoBehaviour 
{
	public Vector2 touchPos;
	public Vector3 touchPlacement;
	public bool touchActive;
	public GameObject scroll;
	public int planeNum;
	public bool testBool;
	public int tempArtifactNum;
	public string language;
	public GameObject popUpImage;
	public GameObject popUpImageText;
	public float timer;
	
	public virtual void Start()
	{
		scroll = GameObject.Find("Scroll");
		int currentPlane = GameObject.Find("AppManager").GetComponent<AppManager>().planeIndex;
	}
	public virtual void buttonTouched(Vector3 touchPlacement)
	{
		// touchActive stays true once set, so later hits depend on touchPos alone.
		touchPos = touchPlacement;
		touchActive = true;
	}
	public virtual void isImagedTouched()
	{
		if(!scroll.GetComponent<Scroll>().swiped || testBool)
			if(GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos) && touchActive || testBool)
			{
				GameObject.Find("AppManager").GetComponent<AppManager>().planeIndex = planeNum;
				Resources.UnloadUnusedAssets();
				Application.LoadLevel("GroundSchool1");
			}
		// Moving touchPos far away after every check means each touch is tested in one frame only.
		touchPos = new Vector3(-50,-50,-50);
	}
	public virtual void Update()
	{
		isImagedTouched();
	}
}
