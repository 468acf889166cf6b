/*
 * Builds the end screen. A scrolling cloud background sits behind a first screen whose title moves
 * toward (0,12,0). A second screen, inactive at first, holds the medal, glow, particles and return
 * button. A full-screen tap target's EndScreenManager holds both screens.
 */
using UnityEngine;

namespace Example
{
	public static partial class Scenes
	{
		/// <summary>The end screen: a tap moves the first screen away and shows the medal and the way back to the hub.</summary>
		[Scene("EndScreen")]
		static void EndScreen()
		{
			// Fits the camera with ScreenSize instead of the default CameraSize.
			MainCamera(typeof(ScreenSize));
			// z 1 puts the background behind the objects at z 0.
			GameObject background = Target("background", 0, 0, 40, 20, null, 1);
			background.GetComponent<Renderer>().material.mainTexture = Resources.Load("Textures/clouds") as Texture;
			Add<ScrollTexture>(background, s => s.scrollSpeed = 0.1f);
			background.AddComponent<BackgroundTouchClear>();
			background.AddComponent<ScaleLayoutChangeAspect>();

			GameObject firstScreen = Make("firstScreen", 0, 0);
			Add<MoveToPosition>(firstScreen, m => m.targetPos = new Vector3(0, 12, 0));
			GameObject title = Make("congratulations", 0, 3, firstScreen.transform);
			title.AddComponent<SpriteRenderer>();
			title.AddComponent<LanguageChanger>();
			title.AddComponent<FadeIn>();
			title.AddComponent<LayoutChangeAspect>();

			GameObject secondScreen = Make("secondScreen", 0, 0);
			// z -0.5 puts the medal in front of the glow and particles at z 0.
			GameObject medal = Make("medal", 0, 0.5f, secondScreen.transform, -0.5f);
			medal.AddComponent<SpriteRenderer>();
			medal.AddComponent<ParticleSystem>();
			medal.AddComponent<MedalFinalAnimation>();
			medal.AddComponent<MedalLayoutChangeAspect>();
			GameObject glow = Make("glow", 0, 0.5f, secondScreen.transform);
			glow.AddComponent<SpriteRenderer>();
			glow.AddComponent<Flicker>();
			GameObject particles = Make("particles", 0, 0.5f, secondScreen.transform);
			particles.AddComponent<ParticleEmitter>();
			particles.AddComponent<Renderer>();
			particles.AddComponent<particleSortMetal>();
			GameObject menuReturn = Target("MenuReturnButton", 0, -3.5f, 4, 1.5f, secondScreen.transform, -1);
			menuReturn.AddComponent<MenuReturnButton>();
			Add<LayoutChangeAspect>(menuReturn, l => l.moveDownToggle = true);
			Sound(menuReturn, "Audio/click");

			GameObject tapTarget = Target("tapTarget", 0, 0, 17, 9.5f);
			// Both screens are passed directly because GameObject.Find cannot find the second once
			// it is inactive.
			Add<EndScreenManager>(tapTarget, e => { e.firstScreen = firstScreen; e.secondScreen = secondScreen; });
			Sound(tapTarget, "Audio/endScreen");
			// Deactivated last, after its children are built and its reference is handed to the
			// manager.
			secondScreen.SetActive(false);
		}
	}
}
