using UnityEngine;

[System.Serializable]
public class ScaleLayoutChangeAspect:MonoBehaviour
{

	public void Awake ()
	{
	    // Scale grows by half the aspect's distance from 16:9 in either direction; 4:3 adds about
	    // 0.22.
	    var a=GameObject.Find("Main Camera").GetComponent<Camera>().aspect;
	    a=a-1.777f;
	    a=a/2;
	    transform.localScale=transform.localScale+new Vector3(Mathf.Abs(a),Mathf.Abs(a),Mathf.Abs(a));
	}
}
