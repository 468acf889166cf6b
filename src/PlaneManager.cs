using UnityEngine;

/// <summary>
/// Aircraft types: what the planes share, the plane in the placement box and the one touched.
/// </summary>
public class PlaneManager : MonoBehaviour
{
	public bool planeInTriggerBox;
	public string planeNameInBox = "none";
	public string planeTouchedName = "none";
	public bool reset;
	public bool experenceStart;
}
