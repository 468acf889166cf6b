/*
 * Drives the AircraftTypes scene in English through scripted taps and waits. It checks plane
 * positions by name against fixed world points and reads PlaneManager's box state. Open loads the
 * scene; At, Off and Manager look up live objects, so they only work after the run has created
 * them.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
	public class AircraftTests
	{
		static Vector3 At(string plane) { return Host.FindAny(plane).transform.position; }

		/// <summary>
		/// Measures distance in the XY plane only, because the Vector3 from At converts to a
		/// Vector2 and drops z. The tests accept 0.1 units as close enough.
		/// </summary>
		static float Off(string plane, float x, float y) { return Vector2.Distance(At(plane), new Vector2(x, y)); }

		static PlaneManager Manager { get { return Run.Get<PlaneManager>("PlaneManager"); } }

		static Run Open()
		{
			Run run = new Run().In("English");
			run.Do("load AircraftTypes");
			return run;
		}

		[Fact]
		public void AfterTheIntroductionATappedPlaneFliesToTheBoxAndTellsItsTypeOnce()
		{
			Run run = Open();
			Assert.Contains("sound: AircraftTypes/introduction (PlaneManager)", run.Do("wait 50"));
			Assert.True(At("fighter").x > 20);
			run.Do("wait 200");
			Assert.True(Off("fighter", -5, 2.5f) < 0.1f);
			Assert.Equal(7.3f, At("NextBar").x, 1);

			var said = run.Do("tap fighter", "wait 300");
			Assert.Single(said, l => l == "sound: AircraftTypes/English/Audio/fighter (fighter)");
			Assert.Equal("fighter", Manager.planeNameInBox);
			Assert.True(Off("fighter", 0, 0) < 0.1f);
			// The other planes leave the screen: the bomber goes above y 9 and the transport and
			// trainer go below y -9.
			Assert.True(At("bomber").y > 9 && At("transport").y < -9 && At("trainer").y < -9);

			Assert.Contains("scene: GroundSchool3", run.Do("tap NextBar"));
		}

		[Fact]
		public void OnlyOnePlaneIsInTheBoxUntilATapOnTheBoxBringsThemAllBack()
		{
			Run run = Open();
			run.Do("wait 250", "tap fighter", "wait 5");
			// A second plane tapped while the fighter is in the box makes no sound, and it stays
			// out of the box.
			Assert.DoesNotContain(run.Do("tap bomber", "wait 300"), l => l.Contains("bomber"));
			Assert.Equal("fighter", Manager.planeNameInBox);
			Assert.True(At("bomber").y > 9);

			run.Do("tap placementBox", "wait 250");
			Assert.False(Manager.planeInTriggerBox);
			Assert.Equal("none", Manager.planeNameInBox);
			Assert.True(Manager.reset);
			Assert.True(Off("fighter", -5, 2.5f) < 0.1f && Off("bomber", 5, 2.5f) < 0.1f);

			var said = run.Do("tap trainer", "wait 300");
			Assert.Equal(new[] { "sound: AircraftTypes/English/Audio/trainer (trainer)" }, said);
			Assert.True(Off("trainer", 0, 0) < 0.1f);
			Assert.True(At("fighter").y > 9);
		}
	}
}
