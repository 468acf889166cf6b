using UnityEngine;

namespace Example
{
	public static partial class Scenes
	{
		/// <summary>Picture slots in the row; items 0-2 fill five, item 3 six, item 4 all seven (the scroll limits of BackgroundButton).</summary>
		const int ClothingSlots = 7;

		/// <summary>Lesson 7: the clothing and parachute gallery. Items on top, the info panel with the picture row below, the viewer over a black backdrop.</summary>
		[Scene("ClothingPara")]
		static void ClothingPara()
		{
			MainCamera();
			Make("ClothingManager", 0, 0).AddComponent<ClothingManager>();
			for (int i = 0; i < 5; i++)
			{
				GameObject item = Target("BackgroundButton" + i, -6 + 3 * i, 1.5f, 2.5f, 2.5f);
				item.AddComponent<BackgroundButton>();
				Sound(item, "Audio/click");
			}
			GameObject title = Make("selectAnItem", 0, 4);
			title.AddComponent<SpriteRenderer>();
			title.AddComponent<Title>();
			// The panel: Slider puts it at its in position on Awake; its collider is the handle along its top.
			GameObject info = Target("InfoText", 0, 0, 17.8f, 0.6f);
			info.GetComponent<BoxCollider2D>().offset = new Vector2(0, 1.4f);
			info.AddComponent<Slider>();
			Sound(info, "Audio/slide");
			GameObject scroll = Make("Scroll", 0, 0, info.transform);
			scroll.AddComponent<Scroll>();
			for (int i = 0; i < ClothingSlots; i++)
			{
				// Behind the NextBar (z 0.1), so the bar stays tappable where the last slot reaches under it.
				GameObject picture = Target("picture" + i, -6.4f + 3.2f * i, 0.1f, 3, 1.8f, scroll.transform, 0.1f);
				picture.tag = "picButton";
				picture.AddComponent<imageArtifact>();
				Sound(picture, "Audio/click");
			}
			for (int item = 0; item < 5; item++)
				for (int slot = item < 3 ? 5 : item + 3; slot < ClothingSlots; slot++)
					Host.MarkMissing("ClothingPara/subItems" + item + "/subItem" + slot);
			Make("black", 0, 0).AddComponent<SpriteRenderer>();
			// The viewer's home and unzoomed size (its smallest; PopUpImage makes five times it the largest).
			Target("PopUpImage", 0, 0.5f, 8, 5).AddComponent<PopUpImage>();
			Make("PopUpImageText", 0, -3.8f).AddComponent<SpriteRenderer>();
			// In front of the viewer (z -1), which covers it when zoomed.
			GameObject close = Target("CloseButton", 7, 4, 1, 1, null, -1);
			close.AddComponent<CloseButton>();
			Sound(close, "Audio/click");
		}
	}
}
