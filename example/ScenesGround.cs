using UnityEngine;

namespace Example
{
	/// <summary>The ground lesson, the enemy plane click-through and Observation.</summary>
	public static partial class Scenes
	{
		/// <summary>Intro pop-up over three hidden targets, subtitles that slide in, prompts and moving clouds.</summary>
		[Scene("Ground")]
		static void Ground()
		{
			MainCamera();
			GameObject popUp = Target("InfoPopUp", 0, 0, 12, 8, null, -1);
			AudioSource voice = popUp.AddComponent<AudioSource>();
			Add<InfoPopUp>(popUp, p => p.audioVoice = voice);
			Transform targets = Make("Targets", 0, 0).transform;
			for (int i = 0; i < 3; i++)
			{
				GameObject button = Target("Button" + i, -5 + 5 * i, -3, 1.5f, 1.5f, targets);
				Sound(button, "Audio/click");
				button.AddComponent<GroundButton>();
			}
			for (int i = 0; i < 4; i++)
				Make("SubTitle" + i, -11, 4).AddComponent<SubTitleGround>().gameObject.tag = "special";
			foreach (string name in new[] { "TouchATarget", "GroundPlate" })
			{
				GameObject message = Make(name, 0, name == "GroundPlate" ? -4.5f : 4);
				message.AddComponent<SpriteRenderer>();
				message.AddComponent<TouchMessage>();
			}
			GameObject background = Make("backgroundCloud", 0, 3);
			background.tag = "moving";
			background.AddComponent<BackgroundLoop>();
			GameObject cloud = Make("cloud", -8, 2);
			cloud.tag = "moving";
			Add<RandomCloud>(cloud, c =>
			{
				c.speed = 0.8f;
				c.ramdomRange = new Vector2(2, 5);
				c.ramdomRangeStart = new Vector2(1, 3);
			});
		}

		/// <summary>Three info frames of the current plane, stepped by taps; behind the menu bar.</summary>
		[Scene("EnemyPlaneClickThrough")]
		static void EnemyPlaneClickThrough()
		{
			MainCamera();
			GameObject frames = Target("ClickThrough", 0, 0, 14, 8, null, 1);
			frames.AddComponent<AudioSource>();
			frames.AddComponent<ClickThrough>();
		}

		/// <summary>No activity of its own: the menu bar kept by AppManager.</summary>
		[Scene("Observation")]
		static void Observation()
		{
			MainCamera();
		}
	}
}
