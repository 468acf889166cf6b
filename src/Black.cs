/*
 * Each frame eases the renderer's material alpha toward 0.5 while fade is set, else toward 0,
 * starting transparent; FadeToggle flips fade.
 */
using UnityEngine;

public class Black : MonoBehaviour {
  public bool fade = false;

  public void Start() 
  {
    Color color = GetComponent<Renderer>().material.color;
    color.a = 0;
    GetComponent<Renderer>().material.color = color;
  }

  public void Update()
  {
    if(fade == true)
      CustomFunctions.Fade(this.gameObject, 0.5f, 0.05f);
    else
      CustomFunctions.Fade(this.gameObject, 0, 0.05f);
  }

  public void FadeToggle()
  {
    fade = !fade;
  }
}
