/*
 * Drives the Technology scene through the host and checks that a drag turns the plane and dims the
 * instruction, and that waiting restores the instruction and slides the next bar left.
 */
using UnityEngine;
using Xunit;

namespace Tests
{
	public class TechnologyTests
	{
		[Fact]
		public void ADragTurnsThePlaneAndHidesTheInstructionAndTheReleaseShowsItAndSlidesTheNextBarOut()
		{
			// The language is set directly because the test loads Technology without passing the
			// start buttons.
			Run run = new Run().In("English");
			run.Do("load Technology", "wait 60");
			Renderer instruction = Run.Get<Renderer>("Instruction");
			Transform nextBar = Run.Get<Transform>("NextBar");
			Assert.Equal(1, instruction.material.color.a, 2);
			Assert.Equal(11, nextBar.position.x, 2);

			run.Do("drag 0 0 3 0 10");
			Assert.Equal(30, Run.Get<Transform>("Plane").eulerAngles.y, 2);
			Assert.True(instruction.material.color.a < 0.5f);

			run.Do("wait 60");
			Assert.Equal(1, instruction.material.color.a, 2);
			Assert.True(nextBar.position.x < 7.5f);
		}
	}
}
