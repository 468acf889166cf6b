/*
 * Checks the EndScreen scene. The first tap on tapTarget plays its sound and shows the medal;
 * later taps repeat neither the sound nor the medal particles, and the return button goes to the
 * HUB. Other tests force an aspect ratio to watch the camera size, layout and background scale
 * change with screen shape. One test reads the title fade, frame counter, scrolling texture and
 * glow flicker in French.
 */
using System.Linq;
using UnityEngine;
using Xunit;

namespace Tests
{
	public class EndTests
	{
		[Fact]
		public void EndScreenShowsTheMedalOnceAndLeadsToTheHub()
		{
			Run run = new Run().In("English");
			run.Do("load EndScreen", "wait 2");
			Assert.Contains("sound: Audio/endScreen (tapTarget)", run.Do("tap tapTarget"));
			Assert.True(GameObject.Find("medal").activeInHierarchy);
			// Two taps and 300 frames log a single 'particles: medal' line, so the burst does not
			// repeat.
			Assert.Equal(1, run.Do("wait 150", "tap tapTarget", "wait 150").Count(l => l == "particles: medal"));
			Assert.Equal(1, GameObject.Find("medal").transform.localScale.x, 1);
			Assert.True(GameObject.Find("firstScreen").transform.position.y > 11.9f);
			Assert.Single(run.Lines, l => l.StartsWith("sound: Audio/endScreen"));
			run.Do("tap MenuReturnButton");
			Assert.Equal("HUB", Application.loadedLevelName);
		}

		[Fact]
		public void CamerasWidenOnNarrowScreens()
		{
			new Run("--aspect", "4:3").Do("wait 1");
			// At 4:3 the camera grows by 3.6 per unit of aspect below 16:9, so (1.7777 - 1.3333) *
			// 3.6 gives about 1.6 and a size near 6.6. The EndScreen uses 3.5, giving about 6.56.
			// At 16:9 the size stays 5.
			Assert.Equal(5 + (1.7777f - 4f / 3) * 3.6f, Camera.main.orthographicSize, 3);
			new Run("--aspect", "4:3").Do("load EndScreen", "wait 1");
			Assert.Equal(5 + (1.7777778f - 4f / 3) * 3.5f, Camera.main.orthographicSize, 3);
			new Run().Do("load EndScreen", "wait 1");
			Assert.Equal(5, Camera.main.orthographicSize, 2);
		}

		[Theory]
		[InlineData("4:3", 1)]
		[InlineData("16:9", 0)]
		[InlineData("2:1", -1)]
		public void LayoutMovesWithTheAspect(string aspect, int direction)
		{
			Run run = new Run("--aspect", aspect);
			run.Do("load EndScreen");
			// Each position is taken relative to its 16:9 place (title 3, button -3.5, medal 0.5),
			// so at 16:9 every difference rounds to 0 and its sign is 0.
			float title = GameObject.Find("congratulations").transform.position.y - 3;
			run.Do("tap tapTarget", "wait 1");
			float button = Run.Get<MenuReturnButton>("MenuReturnButton").targetPos.y + 3.5f;
			float medal = GameObject.Find("medal").transform.position.y - 0.5f;
			Assert.Equal(direction, System.Math.Sign(System.Math.Round(title, 2)));
			Assert.Equal(-direction, System.Math.Sign(System.Math.Round(button, 2)));
			Assert.Equal(direction, System.Math.Sign(System.Math.Round(medal, 2)));
			// Background scale is 1 plus half the aspect's distance from 16:9. At 4:3 that is 1 +
			// 0.444 / 2, about 1.22; at 2:1 it is 1 + 0.223 / 2, about 1.11.
			Assert.Equal(1 + System.Math.Abs((float)Screen.width / Screen.height - 1.777f) / 2, GameObject.Find("background").transform.localScale.x, 3);
		}

		[Fact]
		public void EffectsFadeFlickerScrollAndSpeakTheLanguage()
		{
			Run run = new Run().In("French");
			run.Do("load EndScreen", "wait 120");
			GameObject title = GameObject.Find("congratulations");
			Assert.Equal("EndScreen/French/congratulations", title.GetComponent<SpriteRenderer>().sprite.name);
			Assert.True(title.GetComponent<Renderer>().material.color.a > 0.99f);
			FramesPerSecond fps = Run.Get<FramesPerSecond>("AppManager");
			Assert.Equal(60, fps.accum / fps.frames, 1);
			Material background = GameObject.Find("background").GetComponent<Renderer>().material;
			float offset = background.GetTextureOffset("_MainTex").x;
			run.Do("tap tapTarget", "wait 60");
			Assert.True(background.GetTextureOffset("_MainTex").x < offset);
			// Twenty samples taken 15 frames apart must each show the glow's alpha between 0.4 and
			// 0.8.
			for (int i = 0; i < 20; i++)
			{
				run.Do("wait 15");
				float alpha = GameObject.Find("glow").GetComponent<Renderer>().material.color.a;
				Assert.InRange(alpha, 0.4f, 0.8f);
			}
		}
	}
}
