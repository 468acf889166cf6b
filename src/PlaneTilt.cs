/*
 * Each frame copies turnAmount, set through SetTilt, into the local Euler y angle, leaving x and z
 * as they are.
 */
using UnityEngine;

public class PlaneTilt : MonoBehaviour {
  public float turnAmount = 0.0f;
  public void Start () 
  {
    turnAmount = 0; 
  }
  
  public void Update () 
  {
    Vector3 angles = transform.localEulerAngles;
    angles.y = turnAmount;
    transform.localEulerAngles = angles;
  }

  public void SetTilt(float TurnAmount)
  {
    turnAmount = TurnAmount;
  }
}
