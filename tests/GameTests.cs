/*
 * Runs the 3DGame scene. A German truck follows numbered ground waypoints, GamePlayManager's
 * onPathCheckPointNum records each one it passes, and the app's groundEnemyFinishPath flag marks
 * the end of the path. Another test checks that each truck's three LOD objects get assets matched
 * to its side. A third checks that the CanadianHistorical movie hands over to 3DGame.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class GameTests
	{
		[Fact]
		public void ATruckPassesItsWaypointsInOrderReportsThemAndThenFinishes()
		{
			Run run = new Run().In("English");
			run.Do("load 3DGame");
			// The allied truck and the rail cart are paused, so the loop watches the German truck
			// alone.
			Run.Get<GroundMovement>("TruckAllied").pause = true;
			Run.Get<GroundMovement>("RailCart").pause = true;
			GamePlayManager manager = Run.Get<GamePlayManager>("GamePlayManager");
			Transform truck = GameObject.Find("TruckGerman").transform;
			List<int> reports = new List<int>();
			// The loop runs for up to 1200 frames and stops once four reports arrive. Each change
			// in the checkpoint number counts as a report, and report n must be within 5 units of
			// Mission1GroundWaypoint n.
			for (int frame = 0; frame < 1200 && reports.Count < 4; frame++)
			{
				run.Do("wait 1");
				// LastOrDefault is 0 while the list is empty, so a starting value of 0 is not
				// counted.
				if (manager.onPathCheckPointNum != reports.LastOrDefault())
				{
					reports.Add(manager.onPathCheckPointNum);
					Vector3 passed = GameObject.Find("Mission1GroundWaypoint" + reports.Count).transform.position;
					Assert.True(Vector3.Distance(truck.position, passed) < 5, "report " + reports.Count + " far from its waypoint");
				}
				// The finish flag may be set only after at least three checkpoints have been
				// reported.
				if (run.App.groundEnemyFinishPath) Assert.True(reports.Count >= 3, "finished before heading for the last waypoint");
			}
			Assert.Equal(new[] { 1, 2, 3, 4 }, reports);
			Assert.True(run.App.groundEnemyFinishPath);
		}

		[Theory]
		[InlineData("TruckGerman", "German")]
		[InlineData("TruckAllied", "Allied")]
		public void ATrucksTagChoosesGermanOrAlliedMaterialsTexturesAndMeshes(string truck, string side)
		{
			Run run = new Run().In("English");
			run.Do("load 3DGame", "wait 1");
			GroundMovement move = Run.Get<GroundMovement>(truck);
			GameObject[] lods = { move.PlaneLOD0, move.PlaneLOD1, move.PlaneLOD2 };
			for (int n = 0; n < 3; n++)
			{
				Material material = lods[n].GetComponent<Renderer>().material;
				// For TruckAllied at n = 1, the expected names are AlliedMaterial,
				// AlliedRegularDiffuse and TruckAllied_LOD1 under their folders.
				Assert.Equal("3DGame/Materials/" + side + "Material", material.name);
				Assert.Equal("3DGame/Textures/GroundEnemies/" + side + "RegularDiffuse", material.mainTexture.name);
				Assert.Equal("3DGame/Models/GroundEnemies/Truck" + side + "_LOD" + n, lods[n].GetComponent<MeshFilter>().mesh.name);
			}
		}

		[Fact]
		public void CanadianHistoricalPlaysTheCaptainsMovieInTheLanguageThenOpensThe3DGame()
		{
			Run run = new Run().In("French");
			List<string> lines = run.Do("load CanadianHistorical", "wait 1");
			Assert.Equal(new[] { "scene: CanadianHistorical", "movie: French/CaptainTalking.mp4", "scene: 3DGame" }, lines.Where(l => l.StartsWith("movie") || l.StartsWith("scene")));
			Assert.Equal("3DGame", Application.loadedLevelName);
		}
	}
}
