using UnityEngine;

namespace Example
{
	public static partial class Scenes
	{
		/// <summary>The planes of the aircraft-types lesson: voice clip name and start place of each.</summary>
		public static readonly string[] AircraftNames = { "fighter", "bomber", "transport", "trainer" };
		static readonly Vector2[] AircraftPlaces = { new Vector2(-5, 2.5f), new Vector2(5, 2.5f), new Vector2(-5, -2), new Vector2(5, -2) };

		/// <summary>Aircraft types: the manager with its introduction, the placement box, and each plane as a holder with a child named after its voice clip.</summary>
		[Scene("AircraftTypes")]
		static void AircraftTypes()
		{
			MainCamera();
			GameObject manager = Make("PlaneManager", 0, 0);
			Sound(manager, "AircraftTypes/introduction");
			manager.AddComponent<PlaneManager>();
			Target("placementBox", 0, 0, 4, 3, null, 1);
			for (int i = 0; i < AircraftNames.Length; i++)
			{
				GameObject holder = Make(AircraftNames[i] + "Holder", AircraftPlaces[i].x, AircraftPlaces[i].y);
				GameObject plane = Target(AircraftNames[i], AircraftPlaces[i].x, AircraftPlaces[i].y, 3, 1.5f, holder.transform);
				plane.AddComponent<AudioSource>();
				plane.AddComponent<Planes>();
			}
		}
	}
}
