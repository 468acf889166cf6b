using UnityEngine;

[System.Serializable]
public class TitleSubPrinciples:MonoBehaviour
{
	public string mode;
	 public void Update ()
	{
	    // The title that matches the current mode slides to x 0, and every other title slides off
	    // to x -9.
	    if(gameObject.name=="Title"+mode)
		{
			var xAxis=CustomFunctions.LerpEase(transform.position.x,0,0.05f);
			Vector3 t1;
			t1=transform.position;
			t1.x=xAxis;
			transform.position=t1;
		}else{
			var xAxis=CustomFunctions.LerpEase(transform.position.x,-9,0.05f);
			Vector3 t2;
			t2=transform.position;
			t2.x=xAxis;
			transform.position=t2;
		}
	}

	public void setMode (string Mode)
	{
		mode=Mode;
	}
}
