using System.Collections.Generic;
using System.Linq;
using Example;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>
	/// Runs the example's host: starts in EnglishFrench with the given options, then runs commands and keeps what the host printed.
	/// </summary>
	public class Run
	{
		public readonly List<string> Lines = new List<string>();

		public Run(params string[] args)
		{
			Host.Output = Lines.Add;
			Game.Start(args);
		}

		/// <summary>Runs the commands and gives what they printed.</summary>
		public List<string> Do(params string[] commands)
		{
			int from = Lines.Count;
			foreach (string c in commands) Game.Do(c);
			return Lines.Skip(from).ToList();
		}

		/// <summary>The language the start buttons would have set, for tests that open a later scene straight away.</summary>
		public Run In(string language)
		{
			App.language = language;
			return this;
		}

		public AppManager App { get { return GameObject.Find("AppManager").GetComponent<AppManager>(); } }

		public static T Get<T>(string name) where T : class { return Host.FindAny(name).GetComponent<T>(); }

		public static string Sprite(string name) { return Get<SpriteRenderer>(name).sprite.name; }
	}
}
