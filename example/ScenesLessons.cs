using UnityEngine;

namespace Example
{
	/// <summary>
	/// The lesson loop: the three GroundSchool steps, the MultiMedia turntable with its info panel, LocatePlane and AirWarfare.
	/// </summary>
	public static partial class Scenes
	{
		[Scene("GroundSchool1")]
		static void GroundSchool1() { GroundSchoolStep(); }

		[Scene("GroundSchool2")]
		static void GroundSchool2() { GroundSchoolStep(); }

		[Scene("GroundSchool3")]
		static void GroundSchool3() { GroundSchoolStep(); }

		static void GroundSchoolStep()
		{
			MainCamera();
			Make("GroundSchool", 0, 0).AddComponent<GroundSchool>();
		}

		/// <summary>Lesson 6's activity has no script here: only the camera, under the kept menu bar.</summary>
		[Scene("AirWarfare")]
		static void AirWarfare() { MainCamera(); }

		[Scene("LocatePlane")]
		static void LocatePlane()
		{
			MainCamera();
			Make("LocatePlane", 0, 0, null, 5).AddComponent<SpriteRenderer>().gameObject.AddComponent<GUILocatePlane>();
		}

		/// <summary>
		/// The plane turntable: arrows turn it between goal frames, a drag on the turntable area scrubs it, pop-ups explain it,
		/// and the InfoText panel slides up with a row of pictures that enlarge on tap.
		/// </summary>
		[Scene("MultiMedia")]
		static void MultiMedia()
		{
			Host.RegisterPrefab("MultiMedia/PopUpInfoButton", () =>
			{
				GameObject button = Target("PopUpInfoButton", 0, 0, 0.6f, 0.6f);
				button.AddComponent<PopUpInfoMediaButton>();
				Sound(button, "Audio/popUp");
				GameObject text = Make("PopUpInfoText", 0, 0, button.transform);
				text.AddComponent<SpriteRenderer>();
				Sound(text, "Audio/popUpText");
				text.AddComponent<PopUpInfoMediaText>();
				return button;
			});
			MainCamera();
			GameObject background = Target("Background", 0, 0, 18, 10, null, 5);
			background.AddComponent<BackgroundTouchClearMulti>();
			GameObject plane = Make("Plane", 0, 0.5f);
			plane.AddComponent<SpriteRenderer>();
			plane.AddComponent<AudioSource>();
			plane.AddComponent<SpriteFrames>();
			GameObject title = Make("title", 0, 4);
			title.AddComponent<SpriteRenderer>();
			Add<subTitleOld>(Make("subTitle", 0, 3.5f), s => s.target = title).gameObject.AddComponent<SpriteRenderer>();
			Target("TurnArea", 0, 0.5f, 12, 5, null, 1).AddComponent<ScrollFrames>();
			Make("SwipeMessage", 0, -2).AddComponent<SpriteRenderer>();
			foreach (string direction in new[] { "left", "right" })
			{
				GameObject arrow = Target(direction + "Arrow", direction == "left" ? -7.5f : 7.5f, 0.5f, 1.5f, 1.5f);
				Add<ButtonMulti>(arrow, b => b.direction = direction);
				Sound(arrow, "Audio/turn");
			}
			// The panel rests below the screen; its tab (the collider) shows at the bottom edge.
			GameObject info = Target("InfoText", 0, -6, 3, 1);
			info.GetComponent<BoxCollider2D>().offset = new Vector2(0, 1.4f);
			info.AddComponent<Slider>();
			Sound(info, "Audio/slide");
			Make("OpenSliderButton", 0, -4.6f, info.transform).AddComponent<SpriteRenderer>().gameObject.AddComponent<OpenCloseMessage>();
			Add<Scroll>(Make("Scroll", 0, -6.4f), s => { s.maxScroll = -3; s.minScroll = 0; s.hardLimitMin = -6; s.hardLimitMax = 3; });
			Transform scroll = GameObject.Find("Scroll").transform;
			for (int i = 0; i < 6; i++)
			{
				GameObject picture = Target("picture" + i, -7.5f + 3 * i, -6.4f, 2.5f, 1.8f, scroll);
				picture.tag = "picButton";
				picture.AddComponent<PictureEnlarge>();
				Sound(picture, "Audio/picture");
			}
			// The close hint sits on the enlarged picture's corner, in front, with no collider: a tap on it closes the picture.
			Make("closeButton", 2, 2.1f, null, -1).AddComponent<SpriteRenderer>().gameObject.AddComponent<ClosePictureButton>();
		}
	}
}
