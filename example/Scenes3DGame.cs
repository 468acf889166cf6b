using UnityEngine;

namespace Example
{
	public static partial class Scenes
	{
		/// <summary>The 3D game: ground vehicles drive their waypoint routes on the x-z plane and report to GamePlayManager.</summary>
		[Scene("3DGame")]
		static void Game3D()
		{
			MainCamera();
			Make("GamePlayManager", 0, 0).AddComponent<GamePlayManager>();
			// Mission 1: a road of four waypoints, each turned toward the next.
			Vector3[] road = { new Vector3(0, 0, 30), new Vector3(30, 0, 30), new Vector3(30, 0, 60), new Vector3(0, 0, 60) };
			Waypoints("1", road);
			// Mission 2: a straight rail line.
			Vector3[] rail = { new Vector3(-40, 0, 20), new Vector3(-40, 0, 50), new Vector3(-40, 0, 80) };
			Waypoints("2", rail);
			Vehicle("TruckGerman", Vector3.zero, "1", road.Length, false).tag = "planeBuildingEnemy";
			// The Allied truck starts part way: it snaps onto waypoint 2 and heads for waypoint 3.
			Vehicle("TruckAllied", Vector3.zero, "1", road.Length, false).GetComponent<GroundMovement>().currentWaypoint = 1;
			Vehicle("RailCart", new Vector3(-40, 0, 0), "2", rail.Length, true);
			Add<Prop>(Make("Propeller", 0, 0), p => p.axis = new Vector3(0, 0, 1));
			// The pause overlay: clear until a FadeToggle, which the game's pause (not in this part of the program) sends.
			GameObject black = Make("black", 0, 0, null, -5);
			black.AddComponent<SpriteRenderer>();
			black.AddComponent<Black>();
		}

		static void Waypoints(string missionNum, Vector3[] route)
		{
			for (int n = 0; n < route.Length; n++)
			{
				GameObject point = Make("Mission" + missionNum + "GroundWaypoint" + (n + 1), route[n].x, route[n].y, null, route[n].z);
				if (n + 1 < route.Length) point.transform.rotation = Quaternion.LookRotation(route[n + 1] - route[n]);
			}
		}

		/// <summary>A vehicle facing +z with a CharacterController and GroundMovement; a truck gets its LOD and icon children.</summary>
		static GameObject Vehicle(string name, Vector3 at, string missionNum, int waypoints, bool isRailCart)
		{
			GameObject vehicle = Make(name, at.x, at.y, null, at.z);
			vehicle.AddComponent<CharacterController>();
			GroundMovement move = vehicle.AddComponent<GroundMovement>();
			move.missionNum = missionNum;
			move.waypoint = new Transform[waypoints];
			move.turnSpeed = 3;
			move.isRailCart = isRailCart;
			if (!isRailCart)
			{
				move.PlaneLOD0 = Lod("PlaneLOD0", vehicle);
				move.PlaneLOD1 = Lod("PlaneLOD1", vehicle);
				move.PlaneLOD2 = Lod("PlaneLOD2", vehicle);
				move.Icon = Make("Icon", at.x, at.y + 5, vehicle.transform, at.z);
				move.Icon.AddComponent<SpriteRenderer>();
			}
			return vehicle;
		}

		static GameObject Lod(string name, GameObject vehicle)
		{
			GameObject lod = Make(name, vehicle.transform.position.x, 0, vehicle.transform, vehicle.transform.position.z);
			lod.AddComponent<Renderer>();
			lod.AddComponent<MeshFilter>();
			return lod;
		}

		/// <summary>The captain's movie before the 3D game.</summary>
		[Scene("CanadianHistorical")]
		static void CanadianHistoricalScene()
		{
			MainCamera();
			Make("CanadianHistorical", 0, 0).AddComponent<CanadianHistorical>();
		}
	}
}
