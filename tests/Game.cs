using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

// Starts the example as the README does, in a folder of its own (empty PlayerPrefs unless the test writes them), and types lines at it.
sealed class Game : IDisposable
{
	readonly Process process;
	public readonly List<string> screen = new List<string>();

	public Game(string folder, string edition = "0", string platform = "Android")
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet") { WorkingDirectory = folder, RedirectStandardInput = true, RedirectStandardOutput = true };
		foreach (string arg in new[] { Path.Combine(AppContext.BaseDirectory, "Example.dll"), edition, platform }) start.ArgumentList.Add(arg);
		process = Process.Start(start);
		Read();
	}

	public static string NewFolder() => Directory.CreateTempSubdirectory().FullName;

	void Read()
	{
		screen.Clear();
		string line;
		while ((line = process.StandardOutput.ReadLine()) != null && line != "--") screen.Add(line);
	}

	public void Type(string line)
	{
		process.StandardInput.WriteLine(line);
		Read();
	}

	// Clicks the middle of the nth Button or Toggle drawn with this text or style.
	public void Click(string text, int nth = 0)
	{
		string[] rect = screen.Where(l => Regex.IsMatch(l, "^(Button|Toggle) \"" + text + "\"")).ElementAt(nth).Split('"')[2].Trim().Split(' ');
		Type("click " + (float.Parse(rect[0]) + float.Parse(rect[2]) / 2) + " " + (float.Parse(rect[1]) + float.Parse(rect[3]) / 2));
	}

	public bool Shows(string text) => screen.Exists(l => l.Contains(text));

	public int Count(string text) => screen.Count(l => l.Contains(text));

	public bool Exited => process.WaitForExit(10000);

	public void AddLesson(int nth)
	{
		Click("lesson_rect", nth);
		Click("YES");
	}

	public void StartLesson(int nth)
	{
		Click("tab1");
		Click("lesson_rect", nth);
	}

	// Takes the test of the first lesson (Dog, Cat, Fish, Pig, Mouse, Duck): the first `right` questions answered right, the rest wrong.
	public void TakeTest(int right)
	{
		string[] words = { "Dog", "Cat", "Fish", "Pig", "Mouse", "Duck" };
		Click("Test");
		Click("YES");
		for (int question = 0; question < words.Length; question++)
		{
			int picture = int.Parse(screen.First(l => l.StartsWith("Texture \"Picture/0/")).Split('/')[2].Split('"')[0]);
			Click(words[(question < right ? picture - 1 : picture) % words.Length]);
		}
	}

	public void Dispose()
	{
		process.StandardInput.Close();
		if (!process.WaitForExit(10000)) process.Kill();
	}
}
