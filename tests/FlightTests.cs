/*
 * Drives the PrinciplesOfFlight lesson. GUIPrinceOfFlight holds a mode, and PlaneDrag lets the
 * plane move along one axis per mode. A drag past the mark in each mode logs a slide-over sound
 * and the next mode's intro, in the order lift, gravity, drag, thrust. A short drag eases the
 * plane back to (0, -2.5). Touch holds a finger for single frames so a test can build a drag step
 * by step.
 */
using System.Collections.Generic;
using System.Linq;
using Example;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class FlightTests
	{
		static Run Open()
		{
			Run run = new Run().In("English");
			run.Do("load PrinciplesOfFlight", "wait 2");
			return run;
		}

		static Transform Plane { get { return GameObject.Find("Plane").transform; } }

		/// <summary>One frame with a finger held at a world point.</summary>
		static void Touch(float x, float y)
		{
			// The world point is converted through the main camera because SetTouches takes screen
			// positions.
			Input.SetTouches(Camera.main.WorldToScreenPoint(new Vector3(x, y, 0)));
			Host.Frame();
		}

		[Fact]
		public void EachDragPastItsMarkLeadsToTheNextModeAndThrustEndsTheLesson()
		{
			Run run = Open();
			// The first tap and 140 frames pass the start. Each drag then runs from the plane's
			// rest point past that mode's mark, and the show commands log the positions and alpha
			// checked below.
			List<string> lines = run.Do("tap 0 0", "wait 140", "show Plane", "show Titlelift", "drag 0 -2.5 0 4", "wait 250",
				"show arrows", "drag 0 -2.5 0 -6.5", "wait 250", "drag 0 -2.5 4.5 -2.5", "wait 250",
				"drag 0 -2.5 -4.5 -2.5", "wait 120", "show NextBar", "tap NextBar");
			Assert.Equal(new[] { "Lift", "Gravity", "Drag", "Thrust" },
				lines.Where(l => l.Contains("Audio/Intro to")).Select(l => l.Split(' ')[3]));
			Assert.Equal(4, lines.Count(l => l.Contains("Audio/SlideOver")));
			Assert.Contains(lines, l => l.StartsWith("show: Titlelift") && l.Contains("pos=(-0.01, 4.00"));
			Assert.Contains(lines, l => l.StartsWith("show: arrows") && l.Contains("alpha=0.00"));
			Assert.Contains(lines, l => l.StartsWith("show: NextBar") && l.Contains("pos=(7.31"));
			Assert.Contains(lines, l => l.StartsWith("show: Plane") && !l.Contains("hidden"));
			Assert.Equal("scene: GroundSchool3", lines.Last());
		}

		[Fact]
		public void ADragInStartMovesNothingAndADragShortOfTheMarkEasesBack()
		{
			Run run = Open();
			GUIPrinceOfFlight gui = Run.Get<GUIPrinceOfFlight>("GUIManager");
			// Before the 140 frames have passed, a drag leaves the plane at rest even though the
			// mode is already lift.
			run.Do("drag 0 -2.5 0 4");
			Assert.Equal(new Vector3(0, -2.5f, 0), Plane.position);
			Assert.Equal("lift", gui.mode);

			// A drag to y 2 stops short of the mark at 4, so the plane then eases back near -2.5
			// with no slide-over.
			run.Do("wait 140", "drag 0 -2.5 0 2");
			Assert.InRange(Plane.position.y, 1.5f, 2);
			List<string> lines = run.Do("wait 120");
			Assert.InRange(Plane.position.y, -2.5f, -2.49f);
			Assert.DoesNotContain(lines, l => l.Contains("SlideOver"));
			Assert.Equal("lift", gui.mode);
			Assert.False(Run.Get<PlaneDrag>("Plane").slideOver);
		}

		/// <summary>A drag against the mode's way keeps the plane at rest; a long one along it stops at the bound.</summary>
		[Theory]
		[InlineData("lift", 0, 4.9f, 7)]
		[InlineData("gravity", 0, -4.9f, -7)]
		[InlineData("drag", 8.5f, 0, 12)]
		[InlineData("thrust", -8.5f, 0, -12)]
		public void EachModeDragsTheOneAxisWithinItsBounds(string mode, float x, float y, float bound)
		{
			Run run = Open();
			Run.Get<GUIPrinceOfFlight>("GUIManager").BeginMode(mode);
			run.Do("wait 130");
			// The first touch starts at the origin and the second moves against the mode's way,
			// which must leave the plane still. Releasing for one frame then starts a new drag
			// that runs along the mode's way, far past the bound.
			Touch(0, 0);
			Touch(-x, -y);
			Assert.Equal(new Vector3(0, -2.5f, 0), Plane.position);
			Input.SetTouches();
			Host.Frame();
			Touch(-x, -y);
			Touch(x, y);
			// Only the mode's axis moves: drag and thrust send x to 12 or -12, while lift and
			// gravity send y to 7 or -7.
			Assert.Equal(x != 0 ? new Vector3(bound, -2.5f, 0) : new Vector3(0, bound, 0), Plane.position);
		}
	}
}
