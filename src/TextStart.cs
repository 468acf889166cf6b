/*
 * Moves only the start text whose name equals "StartText" plus the mode set through setMode, and
 * other instances stay where they are.
 */
using UnityEngine;

[System.Serializable]
public class TextStart:MonoBehaviour
{
	public GameObject plane;
	public Vector3 offSetFromPlane;
	public string mode;
	public void Start ()
	{
		plane=GameObject.Find("Plane");
		offSetFromPlane=new Vector3(0,2.5f,0);
	}
	 public void Update ()
	{
	    if(gameObject.name=="StartText"+mode)
		{
			// While the plane's intro animation runs, the text eases to y 0 unless a slide has
			// begun. Otherwise it follows 2.5 units above the plane at the faster rate 0.2.
			if(((PlaneDrag)plane.GetComponent(typeof(PlaneDrag))).introAnimationindex<((PlaneDrag)plane.GetComponent(typeof(PlaneDrag))).introAnimationMax)
			{
				if(!(((PlaneDrag)plane.GetComponent(typeof(PlaneDrag))).slideOver))
				{
					var yAxis=CustomFunctions.LerpEase(transform.position.y,0,0.05f);
					Vector3 position=transform.position;
					position.y=yAxis;
					transform.position=position;
				}else{
	            	transform.position=CustomFunctions.LerpEaseVector(transform.position,plane.transform.position+offSetFromPlane,0.2f);	
				}
			}else{
			    transform.position=CustomFunctions.LerpEaseVector(transform.position,plane.transform.position+offSetFromPlane,0.2f);	
 			}
		}
	}

		public void setMode (string Mode)
	{
		mode=Mode;
	}
}
