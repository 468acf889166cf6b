using UnityEngine;

namespace Example
{
	/// <summary>The way in after the language: the intro movie (Manuel) and the hub wheel of lessons (HUB).</summary>
	public static partial class Scenes
	{
		/// <summary>The wheel's angle for each picture, as WheelRotation2 sets its goalArray.</summary>
		static readonly float[] wheelAngles = { -40, -80, -120, -160, 160, 120, 80, 40, 0 };

		[Scene("Manuel")]
		static void Manuel()
		{
			MainCamera();
			Make("GUIManual", 0, 0).AddComponent<GUIManual>();
		}

		[Scene("HUB")]
		static void HUB()
		{
			Host.RegisterPrefab("HUB/X", () => Make("X", 0, 0)).AddComponent<SpriteRenderer>();
			Host.RegisterPrefab("HUB/check", () => Make("check", 0, 0)).AddComponent<SpriteRenderer>();
			GameObject select = Host.RegisterPrefab("HUB/SelectMessage", () => Make("SelectMessage", 0, 0));
			select.AddComponent<SpriteRenderer>();
			select.AddComponent<SelectMessage>();
			MainCamera();
			// Each picture sits at the wheel's centre turned against its angle, so its Translate(0,-35,0) on waking puts it
			// on the rim, and the wheel turned to that angle brings it to the bottom centre of the screen, at y -2.
			GameObject wheel = Make("wheelMenu", 0, 33);
			wheel.AddComponent<WheelRotation2>();
			Shader grayScale = Resources.Load("Shaders/GrayScale", typeof(Shader)) as Shader;
			for (int i = 0; i < 9; i++)
			{
				GameObject picture = Target("picture" + i, 0, 33, 6, 4, wheel.transform);
				picture.transform.localEulerAngles = new Vector3(0, 0, -wheelAngles[i]);
				Add<imageHighlight>(picture, p => p.grayScaleShader = grayScale);
				Make("title" + i, -15, 3.5f).AddComponent<TitleHUBOld>();
			}
			foreach (string direction in new[] { "left", "right" })
			{
				GameObject arrow = Target("arrow " + direction, direction == "left" ? -5.5f : 5.5f, -2, 1.5f, 1.5f);
				Add<ButtonHUB>(arrow, b => b.direction = direction);
				Sound(arrow, "Audio/click");
			}
			GameObject gear = Target("gear", 5.5f, 4, 1, 1);
			gear.AddComponent<GearAbout>();
			Sound(gear, "Audio/click");
			Target("AboutScreen", 0, 0, 14, 9, null, -1);
			GameObject link = Target("website", 0, -4.5f, 4, 0.8f, null, -2);
			Add<WebsiteLoad>(link, w => w.websiteToLoad = "http://localhost/");
			Sound(link, "Audio/click");
		}
	}
}
