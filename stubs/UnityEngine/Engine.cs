// Stand-in for the Unity engine's scene, frame, player and platform classes: only the members that the scripts call, and the host's Engine.Frame.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Only a GameObject can be copied here, and its components are shallow copies sharing
		/// references; Unity also copies components and deep-copies their serialized fields.
		/// </summary>
		public static T Instantiate<T>(T original) where T : Object
		{
			GameObject source = original as GameObject;
			GameObject copy = new GameObject(source.name + "(Clone)");
			foreach (Component part in source.components)
			{
				Component clone = (Component)part.MemberwiseClone();
				clone.gameObject = copy;
				copy.components.Add(clone);
			}
			return copy as T;
		}

		/// <summary>
		/// Removes a GameObject at once and ignores a component; Unity destroys either, later in
		/// the frame.
		/// </summary>
		public static void Destroy(Object obj) => GameObject.scene.Remove(obj as GameObject);
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();

		// A prefab (inScene false) stays out of the scene until it is instantiated.
		public GameObject(string name, bool inScene = true)
		{
			this.name = name;
			if (inScene) scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T part = new T();
			part.gameObject = this;
			components.Add(part);
			return part;
		}

		public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

		public static GameObject Find(string name) => scene.Find(g => g.name == name);
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Component GetComponent(Type type) => gameObject.GetComponent(type);

		public T GetComponent<T>() where T : Component => (T)GetComponent(typeof(T));
	}

	public class Behaviour : Component
	{
		bool on = true;

		public bool enabled
		{
			get => on;
			// Only a false-to-true change calls OnEnable, so a component added enabled never gets
			// it and disabling calls no OnDisable; Unity calls both.
			set
			{
				bool was = on;
				on = value;
				if (value && !was) (this as MonoBehaviour)?.Call("OnEnable");
			}
		}
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		/// <summary>
		/// Only public parameterless methods are found, while Unity also calls private ones.
		/// </summary>
		internal void Call(string method) => GetType().GetMethod(method, Type.EmptyTypes)?.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
	}

	// The host's part: one frame runs Start and Update, then OnGUI for the click, then OnGUI to draw (printed).
	public static class Engine
	{
		public static void Frame((float x, float y)? click, bool escape)
		{
			Input.escape = escape;
			Each(b => b.Call("Update"));
			if (click != null) Draw(click, false);
			Draw(null, true);
		}

		static void Draw((float x, float y)? click, bool show)
		{
			GUI.click = click;
			GUI.show = show;
			Each(b =>
			{
				GUI.enabled = true;
				GUI.color = Color.white;
				b.Call("OnGUI");
			});
		}

		static void Each(Action<MonoBehaviour> act)
		{
			for (int i = 0; i < GameObject.scene.Count; i++)
			{
				List<Component> parts = GameObject.scene[i].components;
				for (int j = 0; j < parts.Count; j++)
				{
					if (parts[j] is MonoBehaviour b && b.enabled)
					{
						if (!b.started)
						{
							b.started = true;
							b.Call("Start");
						}
						act(b);
					}
				}
			}
		}
	}

	public class Texture : Object { }

	public class Texture2D : Texture { }

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) => Console.WriteLine("Play " + clip.name);
	}

	public enum RuntimePlatform { OSXEditor, OSXPlayer, WindowsPlayer, WindowsEditor, IPhonePlayer, Android, LinuxPlayer, LinuxEditor }

	public static class Application
	{
		public static RuntimePlatform platform;
		public static bool quitRequested;

		public static void OpenURL(string url) => Console.WriteLine("OpenURL " + url);

		public static void Quit()
		{
			Console.WriteLine("Quit");
			quitRequested = true;
		}
	}

	public static class Screen
	{
		public static int width = 640;
		public static int height = 960;
	}

	public enum KeyCode { Escape }

	public static class Input
	{
		internal static bool escape;

		public static bool GetKey(KeyCode key) => key == KeyCode.Escape && escape;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);
	}

	public static class Random
	{
		static System.Random generator = new System.Random();

		public static int seed { set => generator = new System.Random(value); }

		public static float value => (float)generator.NextDouble();
	}

	// The art is not in the repository: a blank placeholder named after its path.
	public static class Resources
	{
		public static Object Load(string path, Type type)
		{
			Object blank = (Object)Activator.CreateInstance(type);
			blank.name = path;
			return blank;
		}
	}

	// Kept in PlayerPrefs.txt in the working directory, one key=value a line.
	public static class PlayerPrefs
	{
		const string path = "PlayerPrefs.txt";

		static Dictionary<string, string> Load() => File.Exists(path) ? File.ReadAllLines(path).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();

		static string Get(string key) => Load().GetValueOrDefault(key);

		/// <summary>
		/// Every get and set rereads the file and every set rewrites it; Unity keeps prefs in
		/// memory until saved.
		/// </summary>
		static void Set(string key, object value)
		{
			Dictionary<string, string> prefs = Load();
			prefs[key] = Convert.ToString(value, CultureInfo.InvariantCulture);
			File.WriteAllLines(path, prefs.Select(p => p.Key + "=" + p.Value));
		}

		public static int GetInt(string key, int defaultValue) => Get(key) is string v ? int.Parse(v) : defaultValue;

		public static float GetFloat(string key, float defaultValue) => Get(key) is string v ? float.Parse(v, CultureInfo.InvariantCulture) : defaultValue;

		public static string GetString(string key, string defaultValue) => Get(key) ?? defaultValue;

		public static void SetInt(string key, int value) => Set(key, value);

		public static void SetFloat(string key, float value) => Set(key, value);

		public static void SetString(string key, string value) => Set(key, value);
	}
}
