/*
 * Covers the app's entry. A language button sets the language and opens the intro scene, whose
 * movie plays in that language before the HUB opens. The hub wheel of lessons 0 to 8 opens only
 * the lessons that completedScenes prefs unlock. Hub builds a run with '--pref' options and enters
 * through the French button, and X, Z and Picture read position, wheel angle and open state by
 * name. Further tests turn and wrap the wheel, open the about panel, and go home through the
 * slider.
 */
using System.Linq;
using Example;
using UnityEngine;
using Xunit;

namespace Tests
{
	/// <summary>The way in: language, intro movie, and the hub wheel with its lessons, titles, about panel and link.</summary>
	public class HubTests
	{
		/// <summary>Chooses French and waits out the hub pictures' first second, with the given prefs.</summary>
		static Run Hub(params string[] prefs)
		{
			// Each pref becomes a '--pref' and value pair, so Hub("completedScenes1=1") passes {
			// "--pref", "completedScenes1=1" }.
			Run run = new Run(prefs.SelectMany(p => new[] { "--pref", p }).ToArray());
			run.Do("tap French", "wait 61");
			return run;
		}

		static float X(string name) { return Run.Get<Transform>(name).position.x; }
		static float Z(string name) { return Run.Get<Transform>(name).eulerAngles.z; }
		static imageHighlight Picture(int i) { return Run.Get<imageHighlight>("picture" + i); }

		[Fact]
		public void AStartButtonSetsItsLanguageAndOpensTheIntro()
		{
			Run run = new Run();
			Assert.Contains("scene: Manuel", run.Do("tap French"));
			Assert.Equal("French", run.App.language);
		}

		[Fact]
		public void TheIntroMoviePlaysInTheLanguageThenTheHubOpens()
		{
			Run run = new Run().In("French");
			// Pref lines are filtered out so that only the scene and movie lines are compared, in
			// order.
			Assert.Equal(new[] { "scene: Manuel", "movie: French/CaptainTalking.m4v", "scene: HUB" }, run.Do("wait 1", "load Manuel", "wait 1").Where(l => !l.StartsWith("pref")));
		}

		[Fact]
		public void OnAFirstVisitOnlyLessonZeroOpens()
		{
			Run run = Hub();
			Assert.True(Picture(0).planeOpen);
			Assert.False(Picture(1).planeOpen);
			// A locked lesson's picture uses the GrayScale shader, and a tap on it loads nothing.
			Assert.Equal("Shaders/GrayScale", Run.Get<Renderer>("picture1").material.shader.name);
			Assert.DoesNotContain("scene: GroundSchool1", run.Do("tap arrow right", "wait 30", "tap picture1"));
			run.Do("tap arrow left", "wait 30", "tap picture0");
			Assert.Equal("GroundSchool1", Application.loadedLevelName);
			Assert.Equal(0, run.App.planeIndex);
		}

		[Fact]
		public void ATapThatNoObjectTakesIsDroppedAndDoesNotFireLater()
		{
			Run run = new Run();
			// A tap at (0, -2) right after the language tap hits no object and still has not
			// started a lesson 70 frames later, while a direct tap on picture0 does.
			Assert.DoesNotContain("scene: GroundSchool1", run.Do("tap French", "wait 1", "tap 0 -2", "wait 70"));
			Assert.Contains("scene: GroundSchool1", run.Do("tap picture0"));
		}

		[Fact]
		public void ADoneLessonGetsItsCheckAndTheWheelStartsOnTheNext()
		{
			// completedScenesN marks lesson N-1 done, as LessonTests shows with plane 2 writing
			// completedScenes3. Here lesson 0 gets its check, the wheel starts at index 1, and
			// lesson 2 stays shut.
			Run run = Hub("completedScenes1=1");
			Assert.NotNull(Host.FindAny("check"));
			Assert.Equal(1, Run.Get<WheelRotation2>("wheelMenu").index);
			// Each wheel step is 40 degrees: index 1 sits at 280, index 0 at 320 and index 8 at 0,
			// as the wrap test shows.
			Assert.Equal(280, Z("wheelMenu"), 1);
			Assert.False(Picture(2).planeOpen);
			run.Do("tap picture1");
			Assert.Equal("GroundSchool1", Application.loadedLevelName);
			Assert.Equal(1, run.App.planeIndex);
		}

		[Theory]
		[InlineData("tap picture8", "3DGame", 8)]
		[InlineData("tap arrow left", "ClothingPara", 7)]
		public void LessonsSevenAndEightOpenTheirOwnScenes(string turn, string scene, int plane)
		{
			// With these prefs the wheel starts on lesson 8, so tapping picture8 stays put while
			// one left turn reaches lesson 7; lesson 8 opens 3DGame and lesson 7 opens
			// ClothingPara.
			Run run = Hub("completedScenes7=1", "completedScenes8=1");
			run.Do(turn, "wait 30", "tap picture" + plane);
			Assert.Equal(scene, Application.loadedLevelName);
			Assert.Equal(plane, run.App.planeIndex);
		}

		[Fact]
		public void AnArrowTurnsTheWheelAndBringsItsTitleIn()
		{
			Run run = Hub();
			Assert.Contains("sound: Audio/click (arrow right)", run.Do("tap arrow right", "wait 120"));
			Assert.Equal(280, Z("wheelMenu"), 1);
			// The new title slides to x -0.5 while the old one leaves to x -15.
			Assert.Equal(-0.5f, X("title1"), 1);
			Assert.Equal(-15, X("title0"), 1);
		}

		[Fact]
		public void TheWheelWrapsPastZeroAndEight()
		{
			Run run = Hub();
			run.Do("tap arrow left", "wait 120");
			Assert.Equal(0, Z("wheelMenu"), 1);
			Assert.Equal(-0.5f, X("title8"), 1);
			run.Do("tap arrow right", "wait 120");
			Assert.Equal(320, Z("wheelMenu"), 1);
			Assert.Equal(-0.5f, X("title0"), 1);
		}

		[Fact]
		public void TheGearOpensTheAboutPanelATapClosesItAndTheLinkOpens()
		{
			Run run = Hub();
			run.Do("tap gear", "wait 100");
			Assert.Equal(1, Run.Get<Renderer>("AboutScreen").material.color.a, 1);
			run.Do("tap AboutScreen", "wait 1");
			Assert.False(Run.Get<Collider2D>("AboutScreen").enabled);
			Assert.Contains("url: http://localhost/", run.Do("tap website"));
		}

		[Fact]
		public void OutsideTheHubTheSliderShowsAndHomeLeadsBack()
		{
			Run run = Hub();
			run.Do("load MultiMedia", "wait 1");
			Assert.True(Run.Get<Collider2D>("HomeSlider").enabled);
			Assert.Contains("scene: HUB", run.Do("tap HomeSlider", "wait 80", "tap HomeButton"));
			// Going home through the slider sets the app's back flag and leaves the slider at x
			// -11.8.
			Assert.True(run.App.back);
			Assert.Equal(-11.8f, X("HomeSlider"), 1);
		}
	}
}
