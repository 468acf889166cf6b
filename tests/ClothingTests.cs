/*
 * Exercises the ClothingPara scene. Item buttons fill a sliding panel with pictures. A tapped
 * picture opens in the PopUpImage viewer, which fades in a black backdrop, stops the Scroll and
 * moves the NextBar away. The viewer can be dragged and pinched within fixed limits. Each test
 * starts from Open, then reads sprite names and object state after fixed waits.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
	public class ClothingTests
	{
		/// <summary>English chosen the visitor's way (a tap, which AppManager's touch tracking needs), then the scene opened.</summary>
		static Run Open()
		{
			Run run = new Run();
			run.Do("tap English", "load ClothingPara", "wait 2");
			return run;
		}

		[Fact]
		public void AnItemShowsItsPicturesAndATappedPictureOpensInTheViewer()
		{
			Run run = Open();
			run.Do("tap BackgroundButton1", "wait 90");
			Assert.True(GameObject.Find("NextBar").transform.position.x < 8);
			Assert.Equal("ClothingPara/English/itemName1", Run.Sprite("selectAnItem"));
			Assert.Equal("ClothingPara/subItems1/subItem0", Run.Sprite("picture0"));
			PopUpImage viewer = Run.Get<PopUpImage>("PopUpImage");
			// A drag across the pictures counts as a scroll, not a tap, so the viewer stays shut.
			run.Do("drag 0 -3 -3 -3", "wait 5");
			Assert.False(viewer.fadeActive);
			run.Do("tap picture2", "wait 60");
			Assert.True(viewer.fadeActive);
			Assert.Equal("ClothingPara/subItems1/subItem2", Run.Sprite("PopUpImage"));
			Assert.Equal("ClothingPara/English/InfoText/subItems1/subItem2", Run.Sprite("PopUpImageText"));
			Assert.True(GameObject.Find("black").GetComponent<Renderer>().material.color.a > 0.9f);
			// While the viewer is open, the picture row must not scroll and the NextBar moves off
			// past x 10.
			Assert.False(Run.Get<Scroll>("Scroll").enabled);
			Assert.True(GameObject.Find("NextBar").transform.position.x > 10);
			run.Do("tap CloseButton", "wait 60");
			Assert.False(viewer.fadeActive);
			Assert.Contains("scene: HUB", run.Do("tap HomeSlider", "wait 60", "tap ExitButton", "wait 2"));
		}

		[Fact]
		public void AnotherItemSwapsThePicturesWhileThePanelIsInAndTapsWaitTillItIsOutAgain()
		{
			Run run = Open();
			run.Do("tap BackgroundButton4", "wait 90");
			Scroll scroll = Run.Get<Scroll>("Scroll");
			Slider panel = Run.Get<Slider>("InfoText");
			Assert.Equal(-6.5f, scroll.maxScroll);
			Assert.Equal(-30, scroll.hardLimitMin);
			Assert.True(GameObject.Find("picture6").GetComponent<Collider2D>().enabled);

			// Tapping BackgroundButton2 while item 4's panel is out starts a refresh, but item 4's
			// pictures stay until the panel has gone in.
			run.Do("tap BackgroundButton2");
			Assert.True(panel.isRefreshing);
			Assert.Equal("ClothingPara/subItems4/subItem0", Run.Sprite("picture0"));
			// A tap on another item during the refresh gives no click and is not taken up: item 2,
			// not item 3, is what shows afterwards.
			Assert.DoesNotContain("sound: Audio/click (BackgroundButton3)", run.Do("tap BackgroundButton3", "wait 20"));
			Assert.True(GameObject.Find("selectAnItem").GetComponent<Renderer>().material.color.a < 0.2f);
			Assert.Equal("ClothingPara/English/itemName4", Run.Sprite("selectAnItem"));

			// After 30 more frames the panel is in, so the pictures, name, scroll limit and
			// colliders switch to item 2 while the refresh goes on.
			run.Do("wait 30");
			Assert.False(panel.sliderIsOut);
			Assert.Equal("ClothingPara/subItems2/subItem0", Run.Sprite("picture0"));
			Assert.Equal("ClothingPara/English/itemName2", Run.Sprite("selectAnItem"));
			// Item 2 has too few pictures to scroll, so maxScroll is 0 where item 4 gave -6.5, and
			// picture5 has its collider off.
			Assert.Equal(0, scroll.maxScroll);
			Assert.False(GameObject.Find("picture5").GetComponent<Collider2D>().enabled);
			Assert.True(panel.isRefreshing);

			run.Do("wait 90");
			Assert.True(panel.sliderIsOut);
			Assert.False(panel.isRefreshing);
			// Once the panel is back out, the same button clicks again and slides the panel out
			// without another refresh.
			Assert.Contains("sound: Audio/click (BackgroundButton2)", run.Do("tap BackgroundButton2", "wait 5"));
			Assert.False(Run.Get<BackgroundButton>("BackgroundButton2").refreshSlider);
			Assert.True(panel.slideOut);
		}

		[Fact]
		public void TheViewerDragsWithinItsBoundsAndPinchesBetweenItsSmallestAndLargestSize()
		{
			Run run = Open();
			run.Do("tap BackgroundButton0", "wait 90", "tap picture1", "wait 5");
			Transform picture = GameObject.Find("PopUpImage").transform;
			Assert.Equal(1, picture.localScale.x);
			// A drag of 30 units each way is clamped to (9, 9).
			run.Do("drag 0 0 30 30");
			Assert.Equal(new Vector3(9, 9, 0), picture.position);
			run.Do("pinch 0 0 1 3");
			Assert.Equal(3, picture.localScale.x, 3);
			// Scale follows the pinch ratio. Going from 1 to 3 gives 3. Going from 1 to 20 would
			// reach 60, so it stops at 5. Going from 20 to 0.5 would drop to 0.125, so it stops at
			// 1 and the picture returns to (0, 0.5).
			run.Do("pinch 0 0 1 20");
			Assert.Equal(new Vector3(5, 5, 5), picture.localScale);
			run.Do("pinch 0 0 20 0.5");
			Assert.Equal(new Vector3(1, 1, 1), picture.localScale);
			Assert.Equal(new Vector3(0, 0.5f, 0), picture.position);
		}
	}
}
