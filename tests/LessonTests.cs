/*
 * Walks the lesson flow for a chosen planeIndex. GroundSchool1, 2 and 3 are passing steps that may
 * play a per-plane video and then load the next scene. GroundSchool2 picks each lesson's own
 * scene, and GroundSchool3 writes the completed pref and returns to the HUB. The rest drives the
 * MultiMedia scene: arrows and drags step the plane frames, info pop-ups open one at a time, and
 * the InfoText panel slides out with pictures that enlarge, scroll and close. Escape, or the exit
 * on the slid-out bar, leads back by scene.
 */
using System.Collections.Generic;
using System.Linq;
using Example;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class LessonTests
	{
		static Run At(int plane)
		{
			Run run = new Run().In("English");
			// planeIndex is set before the first frame, so scenes loaded afterwards read this
			// lesson.
			run.App.planeIndex = plane;
			run.Do("wait 1");
			return run;
		}

		[Fact]
		public void TheLessonStepsPlayTheirVideosAndTheLastUnlocksTheNextLesson()
		{
			Run run = At(2);
			// GroundSchool1 plays no movie and goes straight to MultiMedia, while steps 2 and 3
			// play video2 and video3 for plane 2.
			Assert.DoesNotContain(run.Do("load GroundSchool1", "wait 1"), l => l.StartsWith("movie"));
			Assert.Equal("MultiMedia", Application.loadedLevelName);
			Assert.Contains("movie: English/plane2/video2.m4v", run.Do("load GroundSchool2", "wait 1"));
			Assert.Equal("Ground", Application.loadedLevelName);
			var lines = run.Do("load GroundSchool3", "wait 1");
			Assert.Contains("movie: English/plane2/video3.m4v", lines);
			// Finishing plane 2 writes completedScenes3=1, which opens lesson 3, and records 2 as
			// the last played level.
			Assert.Contains("pref: completedScenes3=1", lines);
			Assert.Equal("HUB", Application.loadedLevelName);
			Assert.Equal(2, run.App.lastPlayedLevel);
		}

		[Theory]
		[InlineData(0, "PrinciplesOfFlight")]
		[InlineData(1, "Technology")]
		[InlineData(2, "Ground")]
		[InlineData(3, "AircraftTypes")]
		[InlineData(4, "EnemyPlaneClickThrough")]
		[InlineData(5, "EnemyPlaneClickThrough")]
		[InlineData(6, "AirWarfare")]
		public void GroundSchool2OpensEachLessonsScene(int plane, string scene)
		{
			At(plane).Do("load GroundSchool2", "wait 1");
			Assert.Equal(scene, Application.loadedLevelName);
		}

		[Fact]
		public void TheNextBarSlidesOutAndLeadsToTheNextStep()
		{
			Run run = At(2);
			run.Do("load MultiMedia", "wait 60", "tap NextBar", "wait 1");
			Assert.Equal("Ground", Application.loadedLevelName);
			// In Ground the bar is slid out by calling SlideOutNext, and a tap 60 frames later
			// leads to GroundSchool3.
			Run.Get<NextButton>("NextBar").SlideOutNext();
			run.Do("wait 60", "tap NextBar");
			Assert.Equal("GroundSchool3", Application.loadedLevelName);
		}

		[Theory]
		[InlineData("MultiMedia", "HUB")]
		[InlineData("Observation", "EnemyPlaneClickThrough")]
		[InlineData("AirWarfare", "MultiMedia")]
		public void ExitLeadsBackByScene(string from, string to)
		{
			Run run = At(2);
			run.Do("load " + from, "wait 2", "key Escape", "wait 1");
			Assert.Equal(to, Application.loadedLevelName);
			// Leaving Observation sets planeIndex to 5 while the other exits keep 2; back is true
			// only for the exit to the HUB.
			Assert.Equal(from == "Observation" ? 5 : 2, run.App.planeIndex);
			Assert.Equal(to == "HUB", run.App.back);
		}

		[Fact]
		public void TheExitButtonTappedOnTheSlidOutBarLeavesALesson()
		{
			At(6).Do("load AirWarfare", "wait 2", "tap HomeSlider", "wait 60", "tap ExitButton", "wait 1");
			Assert.Equal("MultiMedia", Application.loadedLevelName);
		}

		[Fact]
		public void TheArrowsTurnThePlaneToTheNextGoalAndRespawnThePopUps()
		{
			Run run = At(0);
			run.Do("load MultiMedia", "wait 60");
			Assert.Equal("MultiMedia/plane0/PlaneFrame33", Run.Sprite("Plane"));
			Assert.Equal("MultiMedia/English/plane0/plane0", Run.Sprite("title"));
			GameObject first = GameObject.Find("PopUpInfoButton1");
			run.Do("tap rightArrow", "wait 60");
			Assert.Equal("MultiMedia/plane0/PlaneFrame10", Run.Sprite("Plane"));
			Assert.Equal(new Vector3(0.73f, 0.13f, 0), GameObject.Find("PopUpInfoButton1").transform.position);
			// Unity's overloaded == reports the destroyed first pop-up as null, so the arrow
			// replaces the pop-ups rather than moving them.
			Assert.True(first == null);

			// Back left from 10 to 33 passes frame 0 and wraps to the last frame, 34.
			run.Do("tap leftArrow");
			List<string> frames = new List<string>();
			// Sixty single frames are sampled and Distinct drops the repeats, leaving the frames
			// passed, in order.
			for (int n = 0; n < 60; n++) { run.Do("wait 1"); frames.Add(Run.Sprite("Plane")); }
			Assert.Equal("10 9 8 7 6 5 4 3 2 1 0 34 33", string.Join(" ", frames.Distinct().Select(f => f.Replace("MultiMedia/plane0/PlaneFrame", ""))));
		}

		[Fact]
		public void APopUpOpensItsTextClosingTheOtherAndTheBackgroundClosesBoth()
		{
			Run run = At(0);
			run.Do("load MultiMedia", "wait 60", "tap PopUpInfoButton1", "wait 30");
			Assert.Equal("MultiMedia/iconLighter", Run.Sprite("PopUpInfoButton1"));
			run.Do("tap PopUpInfoButton2", "wait 30");
			Assert.Equal("MultiMedia/icon", Run.Sprite("PopUpInfoButton1"));
			Assert.Equal("MultiMedia/iconLighter", Run.Sprite("PopUpInfoButton2"));
			// A tap on empty background at (-7.5, 4) closes the open pop-up.
			run.Do("tap -7.5 4", "wait 30");
			Assert.Equal("MultiMedia/icon", Run.Sprite("PopUpInfoButton2"));
		}

		[Fact]
		public void ADragOnTheTurntableScrubsTheFramesAndFadesTheHint()
		{
			Run run = At(0);
			// Dragging from x 3 to x -3 turns the plane from frame 33 to frame 10, the same frame
			// the right arrow reaches, and fades the swipe hint below half.
			run.Do("load MultiMedia", "wait 60", "drag 3 0 -3 0 30");
			Assert.Equal("MultiMedia/plane0/PlaneFrame10", Run.Sprite("Plane"));
			Assert.True(Run.Get<Renderer>("SwipeMessage").material.color.a < 0.5f);
		}

		static Run PanelOut()
		{
			Run run = At(0);
			run.Do("load MultiMedia", "wait 60", "tap InfoText", "wait 120");
			return run;
		}

		static Slider Panel { get { return Run.Get<Slider>("InfoText"); } }

		static float Scale(string name) { return GameObject.Find(name).transform.localScale.x; }

		[Fact]
		public void TheInfoPanelSlidesOutAndATapEnlargesAPictureThatATapOnItsCloseHintShrinks()
		{
			Run run = PanelOut();
			Assert.True(Panel.sliderIsOut);
			run.Do("tap picture2", "wait 60");
			// A scale above 1.8 counts as enlarged, and below 1.05 as back to normal.
			Assert.True(Scale("picture2") > 1.8f);
			run.Do("tap closeButton", "wait 60");
			Assert.True(Scale("picture2") < 1.05f);
			run.Do("tap InfoText", "wait 120");
			Assert.True(Panel.sliderIsIn);
		}

		[Fact]
		public void ASwipeMovesThePictureRowAndOpensNoPicture()
		{
			Run run = PanelOut();
			// A swipe along the row at y -3.5 moves Scroll left past x -2.5 and is not taken as a
			// picture tap, so pictureIsOpenName stays 'none'.
			run.Do("drag 2 -3.5 -1 -3.5 20", "wait 5");
			Assert.True(GameObject.Find("Scroll").transform.position.x < -2.5f);
			Assert.Equal("none", Panel.pictureIsOpenName);
		}

		[Fact]
		public void NoOtherPictureOpensWhileOneIsOpenOrShrinking()
		{
			Run run = PanelOut();
			// While picture2 is open, a tap on picture4 is refused. Ten frames after picture2 is
			// tapped shut it is still shrinking, so picture4 is refused again. Thirty frames later
			// picture4 opens.
			run.Do("tap picture2", "wait 30", "tap picture4", "wait 30");
			Assert.True(Scale("picture4") < 1.05f);
			run.Do("tap picture2", "wait 10", "tap picture4", "wait 30");
			Assert.True(Scale("picture4") < 1.05f);
			run.Do("wait 30", "tap picture4", "wait 30");
			Assert.Equal("picture4", Panel.pictureIsOpenName);
		}

		[Fact]
		public void LocatePlaneShowsThePlanesBackgroundAndATapOpensMultiMedia()
		{
			Run run = At(4);
			run.Do("load LocatePlane", "wait 1");
			// The background sprite follows planeIndex: plane 4 shows backgroundplane4.
			Assert.Equal("LocatePlane/backgroundplane4", Run.Sprite("LocatePlane"));
			// Escape from LocatePlane goes to AirWarfare, and a tap at (3, 2) opens MultiMedia
			// with no wait.
			run.Do("key Escape", "wait 1");
			Assert.Equal("AirWarfare", Application.loadedLevelName);
			run.Do("load LocatePlane", "tap 3 2");
			Assert.Equal("MultiMedia", Application.loadedLevelName);
		}
	}
}
