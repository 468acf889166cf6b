/*
 * Static helpers shared by the scene scripts. They ease floats and vectors exponentially, map the
 * mouse (in the editor) or the first touch to world space, hit-test an object's 2D collider, and
 * fade or tint an object's renderer material. On devices, release detection depends on state kept
 * on the AppManager object: its touchEnded flag and its stored tempPos screen position.
 */
using UnityEngine;

public class CustomFunctions : MonoBehaviour{
	
	
	/// <summary>
	/// Each call moves a fraction speed of the remaining gap. With speed 0.05 going from 0 toward
	/// 1, the values run 0.05, 0.0975, and so on, approaching the target without ever reaching it.
	/// </summary>
	public static Vector3 LerpEaseVector (Vector3 numValue, Vector3 target, float speed){
		numValue += ((target - numValue) * speed);
		return numValue;
	}
	
	public static float LerpEase (float numValue, float target, float speed){
		numValue += ((target - numValue) * speed);
		return numValue;
	}
	
	/// <summary>
	/// Off the editor this reads Input.GetTouch(0), which needs at least one active touch.
	/// </summary>
	public static Vector2 GetTouchLoc (){
			Vector2 NativeTouch;
			if(Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor) 
			{
				Vector3 ScreenMouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				Vector2 Mouse = new Vector2(ScreenMouse.x, ScreenMouse.y);
				NativeTouch = Mouse;
			}
			else
			{
				Vector3 ScreenTouch = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
				Vector2 Touch = new Vector2(ScreenTouch.x, ScreenTouch.y);
				NativeTouch = Touch;
			}
			return NativeTouch;
	}
	
	public static bool IsPressed (GameObject @object)
		{
			bool pressed;
			if(Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor) 
			{
				Vector3 ScreenMouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				Vector2 Mouse = new Vector2(ScreenMouse.x, ScreenMouse.y);
				// The object counts as pressed only if Physics2D.OverlapPoint returns its own
				// collider at that point.
				pressed = (@object.GetComponent<Collider2D>() == Physics2D.OverlapPoint(Mouse));
			}
			else if(Input.touchCount == 1)
			{
				Vector3 ScreenTouch = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
				Vector2 Touch = new Vector2(ScreenTouch.x, ScreenTouch.y);
				pressed = (@object.GetComponent<Collider2D>() == Physics2D.OverlapPoint(Touch));
			}
			else
			{
				pressed = false;
			}
			return pressed;
		}
		
		public static bool IsPressedUp (GameObject @object)
		{
			bool pressed = false;
			if(Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor) 
			{
				// In the editor, the "release" is reported on the frame the left mouse button goes
				// down.
				if(Input.GetMouseButtonDown(0))
				{
				Vector3 ScreenMouse = Camera.main.ScreenToWorldPoint(Input.mousePosition);
				Vector2 Mouse = new Vector2(ScreenMouse.x, ScreenMouse.y);
				if(@object.GetComponent<Collider2D>() == Physics2D.OverlapPoint(Mouse)){
					pressed = true;}
				else{
					pressed = false;}
				}
			}
			else
			{
				GameObject appManager = GameObject.Find("AppManager");
				// On devices, a release is reported once no touches remain and AppManager has not
				// yet consumed it. The hit test uses the last touch position stored in tempPos.
				if(Input.touchCount == 0 && appManager.GetComponent<AppManager>().touchEnded == false)
				{
				Vector3 ScreenTouch = Camera.main.ScreenToWorldPoint(appManager.GetComponent<AppManager>().tempPos);
				Vector2 Touch = new Vector2(ScreenTouch.x, ScreenTouch.y);
					if(@object.GetComponent<Collider2D>() == Physics2D.OverlapPoint(Touch))
					{
						// Setting touchEnded consumes the release, so later checks against the
						// same touch report nothing until the flag is reset.
						appManager.GetComponent<AppManager>().touchEnded = true;
						pressed = true;
					}
					else {
						pressed = false;}
				}
				else{
					pressed = false;}
			}
			return pressed;
		}

		public static void Fade (GameObject @object, float target, float speed){
			float numAlpha;
			// Each call eases the material alpha one step toward target, so calling it every frame
			// gives a gradual fade.
			numAlpha = LerpEase(@object.GetComponent<Renderer>().material.color.a, target, speed);
			Color tempColor = @object.GetComponent<Renderer>().material.color;
			tempColor.a = numAlpha;
			@object.GetComponent<Renderer>().material.color = tempColor;
		}
		

		public static void BlueHighlight(GameObject @object){
			float alpha;
			alpha = @object.GetComponent<Renderer>().material.color.a;
			
			// The colour is replaced with cyan-blue or white while the current alpha is kept, so
			// this combines with Fade.
			if(CustomFunctions.IsPressed(@object))
			{
				@object.GetComponent<Renderer>().material.color = new Color(0, 0.8f, 1, alpha);
			}
			else{
				@object.GetComponent<Renderer>().material.color = new Color(1, 1, 1, alpha);}
		}
		
}
