/*
 * Builds a Start scene by hand from a camera, an AppManager and a button object. It then presses a
 * touch at the screen centre, lifts it over a second frame, and checks that the other registered
 * scene is the loaded one.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class BuildTests
	{
		[Fact]
		public void ATapOnTheStartButtonLoadsManuel()
		{
			Host.Reset();
			// Output is silenced, so the run prints nothing.
			Host.Output = s => { };
			Host.RegisterScene("Start", () =>
			{
				GameObject cam = new GameObject("Main Camera") { tag = "MainCamera" };
				cam.AddComponent<Camera>();
				new GameObject("AppManager").AddComponent<AppManager>();
				GameObject button = new GameObject("Start button");
				button.AddComponent<SpriteRenderer>();
				button.AddComponent<BoxCollider2D>();
				button.AddComponent<AudioSource>();
				button.AddComponent<Button>();
			});
			Host.RegisterScene("Manuel", () => { });
			Host.LoadScene("Start", true);
			Vector2 centre = new Vector2(Screen.width / 2, Screen.height / 2);
			Input.SetTouches(centre);
			Host.Frame();
			// The empty SetTouches lifts the finger, and the loaded scene is checked only after
			// that frame.
			Input.SetTouches();
			Host.Frame();
			Assert.Equal("Manuel", Application.loadedLevelName);
		}
	}
}
