/*
 * Eases the title named "Title" plus the current mode toward x 0 and every other title toward x
 * -9, moving a little each frame.
 */
using UnityEngine;

[System.Serializable]
public class TitleSubPrinciples:MonoBehaviour
{
	public string mode;
	 public void Update ()
	{
	    if(gameObject.name=="Title"+mode)
		{
			var xAxis=CustomFunctions.LerpEase(transform.position.x,0,0.05f);
			Vector3 position=transform.position;
			position.x=xAxis;
			transform.position=position;
		}else{
			var xAxis=CustomFunctions.LerpEase(transform.position.x,-9,0.05f);
			Vector3 position=transform.position;
			position.x=xAxis;
			transform.position=position;
		}
	}

	public void setMode (string Mode)
	{
		mode=Mode;
	}
}
