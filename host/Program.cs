// The host: plays the engine's part (starts the game, runs the frames, passes the user's commands in).
// Start: the splash scene, whose splashScript loads "sceneMain" after 2.5 s. Commands come from
// standard input or from the file given as argument; the program ends with the input or
// when the game quits.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace Host
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			IEnumerable<string> lines = args.Length > 0 ? File.ReadLines(args[0]) : ReadStdin();
			Execute(lines, Console.Out, null);
			return 0;
		}

		private static IEnumerable<string> ReadStdin()
		{
			string line;
			while ((line = Console.In.ReadLine()) != null) yield return line;
		}

		// For tests: runs the host in-process on the commands, with PlayerPrefs and saves under
		// persistentDir, and returns what it printed.
		public static string Run(IEnumerable<string> commands, string persistentDir)
		{
			var output = new StringWriter();
			Execute(commands, output, persistentDir);
			return output.ToString();
		}

		private static void Execute(IEnumerable<string> commands, TextWriter output, string persistentDir)
		{
			Engine.Reset();
			if (persistentDir != null) Application.persistentDataPath = persistentDir;
			Scenes.Register();
			var host = new Commands(output);
			try
			{
				Engine.LoadScene(Scenes.Splash);
			}
			catch (Exception e)
			{
				output.WriteLine("error: start: " + e.GetType().Name + ": " + e.Message);
			}
			foreach (string line in commands)
			{
				host.Execute(line);
				if (host.Quit || Engine.QuitRequested) break;
			}
		}
	}
}
