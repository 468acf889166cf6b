/*
 * Shows the background sprite for the plane the AppManager has selected and turns the whole screen
 * into an invisible button that opens the MultiMedia scene. Escape returns to one of six scenes
 * picked by planeIndex; any other index does nothing.
 */
using System;
using UnityEngine;

[System.Serializable]
public class GUILocatePlane : MonoBehaviour {
	
	public string currentPlane;
    public float originalWidth = 1920f;
    public float originalHeight = 1080f;
    private Vector3 scale;

	
	public virtual void Main()
	{
		
	}
	
	public virtual void Start()
	{
		// Resolves the plane name from planeList at planeIndex, then loads LocatePlane/background
		// followed by that name.
		currentPlane = (string)(GameObject.Find("AppManager").GetComponent(typeof(AppManager)) as AppManager).planeList[(GameObject.Find("AppManager").GetComponent(typeof(AppManager)) as AppManager).planeIndex];
		(this.GetComponent(typeof(SpriteRenderer)) as SpriteRenderer).sprite = Resources.Load("LocatePlane/background"+currentPlane,typeof(Sprite)) as Sprite;
	}
	
	public virtual void Update ()
	{
	}
	
	public virtual void OnGUI ()
	{
		// Maps the 1920x1080 design space to the real screen. On 1280x720 both factors are 0.667,
		// so the design-sized button rectangle covers the whole screen.
		scale.x = Screen.width/originalWidth;
		scale.y = Screen.height/originalHeight;
		scale.z = 1;
		
		Matrix4x4 svMat;
		
		svMat = GUI.matrix;
		
		GUI.matrix = Matrix4x4.TRS (Vector3.zero, Quaternion.identity, scale);
		
		if(GUI.Button(new Rect(0,0,originalWidth,originalHeight), string.Empty, GUIStyle.none))
			{
				Application.LoadLevel("MultiMedia");
			}
		
		if (Input.GetKeyDown(KeyCode.Escape))
			{
				int tempP;
				
				tempP = (GameObject.Find("AppManager").GetComponent(typeof(AppManager)) as AppManager).planeIndex;
			
				if(tempP == 0) Application.LoadLevel("Manuel");
				else if(tempP == 1) Application.LoadLevel("PrinciplesOfFlight");
				else if(tempP == 2) Application.LoadLevel("AircraftTypes");
				else if(tempP == 3) Application.LoadLevel("Technology");
				else if(tempP == 4) Application.LoadLevel("AirWarfare");
				else if(tempP == 5) Application.LoadLevel("ClothingPara");
			}
		
		
		// Restores the saved matrix so later OnGUI drawing is not scaled.
		GUI.matrix = svMat;
	}
}
