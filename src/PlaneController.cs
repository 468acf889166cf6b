using UnityEngine;

/// <summary>
/// Technology lesson: the visitor tilts the plane with one finger.
/// </summary>
public class PlaneController : MonoBehaviour
{
	public bool tiltActive;
}
