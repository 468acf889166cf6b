using UnityEngine;

/// <summary>
/// Basics of flight: holds the lesson's current mode, which PlaneDrag reads every frame.
/// </summary>
public class GUIPrinceOfFlight : MonoBehaviour
{
	public string mode = "start";
}
