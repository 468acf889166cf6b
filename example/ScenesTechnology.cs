using UnityEngine;

namespace Example
{
	public static partial class Scenes
	{
		/// <summary>Technology: the plane the visitor tilts, its turning propeller, and the instruction that shows while it is not tilted.</summary>
		[Scene("Technology")]
		static void Technology()
		{
			MainCamera();
			GameObject plane = Make("Plane", 0, 0);
			plane.AddComponent<PlaneController>();
			plane.AddComponent<PlaneTilt>();
			Add<Prop>(Make("Propeller", 0, 0, plane.transform, -1), p => p.axis = new Vector3(0, 0, 10));
			GameObject instruction = Make("Instruction", 0, 3.5f);
			instruction.tag = "message";
			instruction.AddComponent<SpriteRenderer>();
			Add<InstructText>(instruction, i => i.mode = "1");
		}
	}
}
