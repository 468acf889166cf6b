using System;

namespace Example
{
	/// <summary>
	/// The host's part: opens EnglishFrench and runs one typed command a line from standard input.
	/// </summary>
	public static class Program
	{
		public static void Main(string[] args)
		{
			Game.Start(args);
			string line;
			while ((line = Console.ReadLine()) != null)
				Game.Do(line);
		}
	}
}
