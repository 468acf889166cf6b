/*
 * Runs the ground scene's info panel: a sequence of voiced intro pages advanced by taps, then
 * per-marker pop-ups opened through PopUp. Ending the intro fades the panel, shows the touch
 * prompt, hides the ground plate, sends setStart to every object tagged moving and retracts the
 * subtitles. arr records which of the three marker texts have been seen. Once all three are true,
 * NextBar is told to slide out and dismissing a pop-up keeps the prompt hidden.
 */
using System;

using UnityEngine;

[Serializable]
public class InfoPopUp : MonoBehaviour
{
	public float targetAlpha;

	public string language;

	public AudioSource audioVoice;

	public bool startExperence;

	public int TextStartNum;

	public int TextStartNumMax;

	public UnityScript.Lang.Array arr = new UnityScript.Lang.Array();

	public virtual void Start()
	{
		// Three slots, one for each marker text number 0-2 checked below.
		arr.length = 3;
		Color color = GetComponent<Renderer>().material.color;
		color.a = 0;
		GetComponent<Renderer>().material.color = color;
		language = ((AppManager)GameObject.Find("AppManager").GetComponent(typeof(AppManager))).language;
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = Resources.Load("Ground/" + language + "/TextStart" + TextStartNum, typeof(Sprite)) as Sprite;
		audioVoice.clip = Resources.Load("Ground/" + language + "/Audio/voiceStart" + TextStartNum) as AudioClip;
		audioVoice.Play();
		targetAlpha = 1;
		TextStartNum = 1;
		TextStartNumMax = 4;
		GameObject.Find("GroundPlate").SendMessage("SetFade", 1);
	}

	public virtual void Update()
	{
		CustomFunctions.Fade(gameObject, targetAlpha, 0.05f);
		if (CustomFunctions.IsPressedUp(gameObject))
		{
			if (!startExperence)
			{
				// Each tap loads page TextStartNum and then increments it. With the maximum at 4,
				// taps show pages 1-3. Subtitles tagged "special" receive the number of the page shown.
				if (TextStartNum < TextStartNumMax)
				{
					((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = Resources.Load("Ground/" + language + "/TextStart" + TextStartNum, typeof(Sprite)) as Sprite;
					audioVoice.Stop();
					audioVoice.clip = Resources.Load("Ground/" + language + "/Audio/voiceStart" + TextStartNum) as AudioClip;
					audioVoice.Play();
					TextStartNum++;
					GameObject[] subtitles = GameObject.FindGameObjectsWithTag("special");
					for (int i = 0; i < subtitles.Length; i++)
					{
						subtitles[i].SendMessage("SetPopUp", TextStartNum - 1);
					}
				}
				else
				{
					audioVoice.Stop();
					startExperence = true;
					targetAlpha = 0;
					GetComponent<Collider2D>().enabled = false;
					GameObject[] movers = GameObject.FindGameObjectsWithTag("moving");
					GameObject.Find("TouchATarget").SendMessage("SetFade", 1);
					GameObject.Find("GroundPlate").SendMessage("SetFade", 0);
					for (int j = 0; j < movers.Length; j++)
					{
						movers[j].SendMessage("setStart");
					}
					GameObject[] subtitles = GameObject.FindGameObjectsWithTag("special");
					for (int k = 0; k < subtitles.Length; k++)
					{
						subtitles[k].SendMessage("SetPopUp", 0);
					}
				}
			}
			else
			{
				targetAlpha = 0;
				// With the collider disabled, the panel takes no taps until the next PopUp enables
				// it again.
				GetComponent<Collider2D>().enabled = false;
				audioVoice.Stop();
				// The touch prompt reappears while any marker text is still unseen.
				if (arr[0] is true && arr[1] is true && arr[2] is true)
				{
					GameObject.Find("TouchATarget").SendMessage("SetFade", 0);
				}
				else
				{
					GameObject.Find("TouchATarget").SendMessage("SetFade", 1);
				}
			}
		}
	}

	public virtual void PopUp(int TextNum)
	{
		targetAlpha = 1;
		GetComponent<Collider2D>().enabled = true;
		((SpriteRenderer)GetComponent(typeof(SpriteRenderer))).sprite = Resources.Load("Ground/" + language + "/Text" + TextNum, typeof(Sprite)) as Sprite;
		audioVoice.clip = Resources.Load("Ground/" + language + "/Audio/voice" + TextNum) as AudioClip;
		audioVoice.Play();
		// A repeated TextNum only sets its slot true again, so every pop-up sends SlideOutNext
		// once all three have been seen.
		arr[TextNum] = true;
		GameObject.Find("TouchATarget").SendMessage("SetFade", 0);
		if (arr[0] is true && arr[1] is true && arr[2] is true)
		{
			GameObject.Find("NextBar").SendMessage("SlideOutNext");
		}
	}
}
