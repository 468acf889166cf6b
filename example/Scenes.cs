using System;
using UnityEngine;

namespace Example
{
	/// <summary>
	/// The scenes' builders: each makes only the objects, tags, children and inspector values that the scripts look up.
	/// A method marked [Scene] builds the scene it names; the files beside this one hold the scenes of each lesson.
	/// </summary>
	public static partial class Scenes
	{
		/// <summary>An active object at a world position, under a parent if one is given.</summary>
		public static GameObject Make(string name, float x, float y, Transform parent = null, float z = 0)
		{
			GameObject go = new GameObject(name);
			if (parent != null) go.transform.parent = parent;
			go.transform.position = new Vector3(x, y, z);
			return go;
		}

		/// <summary>An object with a sprite and a box collider of the given size, the way the touch targets are made.</summary>
		public static GameObject Target(string name, float x, float y, float width, float height, Transform parent = null, float z = 0)
		{
			GameObject go = Make(name, x, y, parent, z);
			go.AddComponent<SpriteRenderer>();
			go.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
			return go;
		}

		/// <summary>An AudioSource holding a placeholder clip loaded from the path.</summary>
		public static AudioSource Sound(GameObject go, string clip)
		{
			AudioSource source = go.AddComponent<AudioSource>();
			source.clip = Resources.Load(clip, typeof(AudioClip)) as AudioClip;
			return source;
		}

		public static T Add<T>(GameObject go, Action<T> set = null) where T : Component
		{
			T c = go.AddComponent<T>();
			if (set != null) set(c);
			return c;
		}

		/// <summary>Each scene's orthographic camera, tagged MainCamera, widened for narrow screens by CameraSize unless another fit is given.</summary>
		public static GameObject MainCamera(Type fit = null)
		{
			GameObject go = Make("Main Camera", 0, 0, null, -10);
			go.tag = "MainCamera";
			go.AddComponent<Camera>();
			go.AddComponent(fit ?? typeof(CameraSize));
			return go;
		}

		/// <summary>The first scene: AppManager, kept across scenes with the menu bar under it, and the two start buttons.</summary>
		[Scene("EnglishFrench")]
		static void EnglishFrench()
		{
			MainCamera();
			GameObject app = Make("AppManager", 0, 0);
			app.AddComponent<AppManager>();
			app.AddComponent<FramesPerSecond>();
			GameObject slider = Target("HomeSlider", -11.8f, 0, 2, 10, app.transform);
			slider.GetComponent<BoxCollider2D>().offset = new Vector2(3, 0);
			slider.AddComponent<HomeSlider>();
			Sound(slider, "Audio/slide");
			GameObject home = Target("HomeButton", -12.8f, 2, 1.5f, 1.5f, slider.transform);
			home.AddComponent<HomeButton>();
			Sound(home, "Audio/click");
			GameObject exit = Target("ExitButton", -12.8f, -2, 1.5f, 1.5f, slider.transform);
			exit.AddComponent<ExitButton>();
			Sound(exit, "Audio/click");
			Make("arrow", -8.8f, 0, slider.transform).AddComponent<SpriteRenderer>();
			GameObject next = Target("NextBar", 11, -4, 3, 1.5f, app.transform);
			next.AddComponent<NextButton>();
			Sound(next, "Audio/click");
			foreach (string language in new[] { "English", "French" })
			{
				GameObject button = Target(language, language == "English" ? -3 : 3, 0, 4, 2);
				Add<Button>(button, b => b.language = language);
				Sound(button, "Audio/click");
			}
		}
	}
}
