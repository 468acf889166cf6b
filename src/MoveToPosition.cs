/*
 * Idles until Move is called, then eases the object 5% of the remaining distance toward targetPos
 * each frame.
 */
using UnityEngine;

public class MoveToPosition : MonoBehaviour{
	
	public Vector3 targetPos;
	public bool moveToPos;
	
	public virtual void  Start (){
	
	}
	
	public virtual void  Update (){
	
	if(moveToPos)
	{
		this.transform.position = CustomFunctions.LerpEaseVector(this.transform.position, targetPos, 0.05f);
	}
	
	}
	
	public virtual void  Move (){
		moveToPos = true;
	}
}
