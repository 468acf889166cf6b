/*
 * Steps through the Ground lesson and the EnemyPlaneClickThrough frames by taps and waits. It
 * checks InfoPopUp's sprite and sounds, fade alphas, and which scene loads. In Ground, InfoPopUp
 * pages through an intro, then each of three target buttons opens its text. The TouchATarget
 * prompt comes back after a text closes only while some target is still unread. The click-through
 * frames follow the app's planeIndex.
 */
using Example;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class GroundTests
	{
		/// <summary>
		/// Reads the renderer material's alpha; the tests treat above 0.9 as shown and below 0.1 as
		/// hidden.
		/// </summary>
		static float Alpha(string name) { return Run.Get<Renderer>(name).material.color.a; }

		[Fact]
		public void GroundIntroPagesThenThreeTargetsLeadToGroundSchool3()
		{
			Run run = new Run().In("English");
			Assert.Contains("sound: Ground/English/Audio/voiceStart0 (InfoPopUp)", run.Do("load Ground", "wait 5"));
			// During the intro the pop-up covers the targets wholly: a tap on a target's lower edge pages the intro.
			run.Do("tap 0 -3.6", "wait 60");
			Assert.Equal("Ground/English/TextStart1", Run.Get<SpriteRenderer>("InfoPopUp").sprite.name);
			Assert.True(GameObject.Find("SubTitle1").transform.position.x > -1);
			Assert.True(GameObject.Find("SubTitle2").transform.position.x < -10);
			// Three more taps finish the intro, after which the prompt shows and the cloud moves
			// in.
			run.Do("tap InfoPopUp", "tap InfoPopUp", "tap InfoPopUp", "wait 60");
			Assert.True(Alpha("TouchATarget") > 0.9f);
			Assert.True(GameObject.Find("cloud").transform.position.x > -8);
			Assert.Contains("sound: Ground/English/Audio/voice1 (InfoPopUp)", run.Do("tap Button1", "wait 60"));
			Assert.True(Alpha("Button0") > 0.9f && Alpha("Button2") > 0.9f);
			Assert.Equal("Ground/English/Text1", Run.Get<SpriteRenderer>("InfoPopUp").sprite.name);
			// Each target is tapped and its text closed in turn before NextBar is tapped.
			run.Do("tap InfoPopUp", "tap Button0", "tap InfoPopUp", "tap Button2", "tap InfoPopUp", "wait 60");
			Assert.Contains("scene: GroundSchool3", run.Do("tap NextBar"));
		}

		[Fact]
		public void ThePromptReturnsOnlyWhileATargetIsUnread()
		{
			Run run = new Run().In("English");
			// Four taps page through the whole intro before any target is touched.
			run.Do("load Ground", "tap InfoPopUp", "tap InfoPopUp", "tap InfoPopUp", "tap InfoPopUp");
			run.Do("tap Button0", "tap InfoPopUp", "wait 60");
			Assert.True(Alpha("TouchATarget") > 0.9f);
			run.Do("tap Button1", "tap InfoPopUp", "tap Button2", "tap InfoPopUp", "wait 60");
			Assert.True(Alpha("TouchATarget") < 0.1f);
			// With all three targets read, InfoPopUp's collider is off as well.
			Assert.False(Run.Get<Collider2D>("InfoPopUp").enabled);
		}

		[Fact]
		public void EnemyPlaneFramesStepToTheLastThenObservationAndBack()
		{
			Run run = new Run().In("English");
			run.App.planeIndex = 5;
			Assert.Contains("sound: EnemyPlaneClickThrough/English/plane5/Audio/voice0 (ClickThrough)", run.Do("load EnemyPlaneClickThrough", "wait 1"));
			Assert.Contains("sound: EnemyPlaneClickThrough/English/plane5/Audio/voice1 (ClickThrough)", run.Do("tap ClickThrough"));
			Assert.Contains("sound: EnemyPlaneClickThrough/English/plane5/Audio/voice2 (ClickThrough)", run.Do("tap ClickThrough"));
			// The third tap gives no sound: plane 5 stops on its last frame, info2.
			Assert.Empty(run.Do("tap ClickThrough", "wait 60"));
			Assert.Equal("EnemyPlaneClickThrough/English/plane5/info2", Run.Get<SpriteRenderer>("ClickThrough").sprite.name);
			run.Do("tap NextBar", "wait 1");
			Assert.Equal("Observation", Application.loadedLevelName);
			// planeIndex is set to 0 while in Observation, yet the exit returns to the
			// click-through and the index is 5 again afterwards.
			run.App.planeIndex = 0;
			run.Do("tap HomeSlider", "wait 60", "tap ExitButton", "wait 1");
			Assert.Equal("EnemyPlaneClickThrough", Application.loadedLevelName);
			Assert.Equal(5, run.App.planeIndex);
		}
	}
}
