// The host's part of the engine: builds the scene as the Unity scene held it and runs its frames, one for each line typed (click X Y, escape).
using System;
using System.Globalization;
using UnityEngine;

public static class Program
{
	static GUISkin skin = new GUISkin();

	public static void Main(string[] args)
	{
		// Invariant culture makes float.Parse read "click 12.5 40" the same on every machine and
		// keeps printed numbers in one format.
		CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
		Conf.Type = args.Length > 0 ? int.Parse(args[0]) : 0;
		Application.platform = Enum.Parse<RuntimePlatform>(args.Length > 1 ? args[1] : "Android");
		// Passing false keeps this object out of the scene, so its Gui_PlayLesson gets no frames
		// itself; it is handed to Gui_Lessons as lesson_prefab.
		GameObject lesson = new GameObject("PlayLesson", false);
		Add<Gui_PlayLesson>(lesson, true);
		GameObject ui = new GameObject("Interface");
		Data data = Add<Data>(ui, true);
		data.ios_admob = data.android_admob = new GameObject("AdMob", false);
		Gui_Main main = Add<Gui_Main>(ui, true);
		main.bg_pics = new Texture2D[] { Blank("bg0"), Blank("bg1"), Blank("bg2") };
		main.kana2D = Blank("kana");
		Add<Gui_New>(ui, false);
		Gui_Lessons lessons = Add<Gui_Lessons>(ui, false);
		lessons.lesson_prefab = lesson;
		lessons.star_on = Blank("star_on");
		lessons.star_off = Blank("star_off");
		Add<Gui_Profile>(ui, false);
		Add<Messege>(ui, true);
		Add<RateApp>(ui, true);
		Add<GameCenterControl>(ui, true);
		// Runs one frame before any input so the first screen is printed.
		Frame(null, false);
		string line;
		while (!Application.quitRequested && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ');
			// Any first word other than click and escape, an empty line included, runs a frame
			// with neither a click nor escape.
			Frame(words[0] == "click" ? (float.Parse(words[1]), float.Parse(words[2])) : null, words[0] == "escape");
		}
	}

	static void Frame((float x, float y)? click, bool escape)
	{
		Engine.Frame(click, escape);
		Console.WriteLine("--");
	}

	static T Add<T>(GameObject go, bool enabled) where T : MonoBehaviour, new()
	{
		T part = go.AddComponent<T>();
		// Every component with a public interface_skin field gets the one shared skin.
		typeof(T).GetField("interface_skin")?.SetValue(part, skin);
		part.enabled = enabled;
		return part;
	}

	static Texture2D Blank(string name)
	{
		return new Texture2D { name = name };
	}
}
