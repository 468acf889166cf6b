using UnityEngine;

namespace Example
{
	public static partial class Scenes
	{
		/// <summary>Basics of flight: the plane to drag, the GUI that holds the mode, the arrows hint and the texts of each mode.</summary>
		[Scene("PrinciplesOfFlight")]
		static void PrinciplesOfFlight()
		{
			MainCamera();
			GameObject plane = Make("Plane", 0, -2.5f);
			plane.AddComponent<SpriteRenderer>();
			AudioSource voice = plane.AddComponent<AudioSource>();
			AudioSource engine = plane.AddComponent<AudioSource>();
			AudioSource slide = Sound(plane, "PrinciplesOfFlight/Audio/SlideOver");
			Add<PlaneDrag>(plane, p =>
			{
				p.audioVoice = voice;
				p.audioPlane = engine;
				p.audioSlideOver = slide;
				p.flyInSound = Resources.Load("PrinciplesOfFlight/Audio/FlyIn", typeof(AudioClip)) as AudioClip;
				p.destination = new Vector3(14, 9, 0);
			});
			GameObject gui = Make("GUIManager", 0, 0);
			gui.tag = "message";
			gui.AddComponent<GUIPrinceOfFlight>();
			Sound(gui, "PrinciplesOfFlight/Audio/Music");
			Make("arrows", 0, 0).AddComponent<SpriteRenderer>();
			Add<TouchMessage>(GameObject.Find("arrows"), t => t.targetAlpha = 1);
			Text("TextStartFirst", 0, 2).AddComponent<TextStartFirst>();
			foreach (string mode in new[] { "lift", "gravity", "drag", "thrust" })
			{
				Text("StartText" + mode, 0, 7).AddComponent<TextStart>();
				Add<TextExplan>(Text("ExplanText" + mode, 0, -7), t => t.offsetFromPlane = new Vector3(0, -2, 0));
				Text("Title" + mode, -9, 4).AddComponent<TitleSubPrinciples>();
			}
		}

		/// <summary>A text sprite tagged "message", so it is told each mode.</summary>
		static GameObject Text(string name, float x, float y)
		{
			GameObject go = Make(name, x, y);
			go.tag = "message";
			go.AddComponent<SpriteRenderer>();
			return go;
		}
	}
}
