using UnityEngine;

/// <summary>
/// The 3D game's manager: the ground vehicles report to it each waypoint they pass.
/// </summary>
public class GamePlayManager : MonoBehaviour
{
	public int onPathCheckPointNum;

	public virtual void SetOnPathCheckPointNum(int checkPointNum)
	{
		onPathCheckPointNum = checkPointNum;
	}
}
