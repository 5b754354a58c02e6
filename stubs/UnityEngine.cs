// Stand-in for the Unity engine, which cannot run here: only the members that the scripts in src/
// call, and a frame loop (Engine) that the example and the tests drive. Nothing is rendered.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum KeyCode { None, Escape }

	public class Component
	{
		public GameObject gameObject;

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}

		public void SendMessage(string methodName, object value = null)
		{
			foreach (MonoBehaviour script in gameObject.components.OfType<MonoBehaviour>().ToList())
			{
				Engine.Call(script, methodName, value);
			}
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Resume(routine);
		}
	}

	public class GameObject
	{
		public string name;
		public bool activeSelf = true;
		internal List<Component> components = new List<Component>();

		public GameObject(string name = "New Game Object")
		{
			this.name = name;
			Engine.objects.Add(this);
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T AddComponent<T>() where T : Component
		{
			return (T)AddComponent(typeof(T));
		}

		/// <summary>Finds the script class of that name in the loaded assemblies.</summary>
		public Component AddComponent(string className)
		{
			return AddComponent(AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(className)).First(t => t != null));
		}

		Component AddComponent(Type type)
		{
			Component component = (Component)Activator.CreateInstance(type);
			component.gameObject = this;
			components.Add(component);
			if (!Engine.loading)
			{
				Engine.Call(component, "Awake");
			}
			return component;
		}
	}

	public class Camera : Behaviour
	{
		public static Camera main { get { return Engine.Find<Camera>(); } }
	}

	public class AudioClip
	{
		public string name;
	}

	/// <summary>Records what plays; no sound is rendered.</summary>
	public class AudioSource : Behaviour
	{
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
		}

		public void Stop()
		{
			isPlaying = false;
		}

		public void PlayOneShot(AudioClip clip)
		{
			Console.WriteLine("plays " + clip.name);
		}
	}

	public class WaitForSeconds
	{
		public readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key)
		{
			return key == Engine.key;
		}
	}

	public static class Application
	{
		public static void LoadLevel(string name)
		{
			Engine.next = name;
		}

		public static void Quit()
		{
			Engine.quit = true;
		}

		/// <summary>There is no browser: prints the address.</summary>
		public static void OpenURL(string url)
		{
			Console.WriteLine("opens " + url);
		}
	}

	/// <summary>Keeps its values in a plain file of KEY=VALUE lines between runs.</summary>
	public static class PlayerPrefs
	{
		static string file;
		static Dictionary<string, string> values = new Dictionary<string, string>();

		public static void Open(string path)
		{
			file = path;
			values = File.Exists(path) ? File.ReadLines(path).Select(l => l.Split('=', 2)).ToDictionary(p => p[0], p => p[1]) : new Dictionary<string, string>();
		}

		public static int GetInt(string key)
		{
			int value;
			return int.TryParse(GetString(key), out value) ? value : 0;
		}

		public static string GetString(string key)
		{
			string value;
			return values.TryGetValue(key, out value) ? value : "";
		}

		public static void SetInt(string key, int value)
		{
			values[key] = value.ToString();
			File.WriteAllLines(file, values.Select(p => p.Key + "=" + p.Value));
		}
	}

	/// <summary>
	/// The engine's loop: scenes are laid out by the builders in scenes, a frame is a fixed step of
	/// the stand-in's own clock, and the scripts' private messages are called by name.
	/// </summary>
	public static class Engine
	{
		public const float Step = 1 / 16f;
		public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
		public static string scene;
		public static bool quit;
		public static KeyCode key;
		internal static string next;
		internal static bool loading;
		internal static List<GameObject> objects = new List<GameObject>();
		static float time;
		static List<KeyValuePair<float, IEnumerator>> routines = new List<KeyValuePair<float, IEnumerator>>();

		/// <summary>Lays the scene out, wakes its scripts once their references are set, and runs its first frame.</summary>
		public static void Load(string name)
		{
			objects.Clear();
			routines.Clear();
			scene = name;
			loading = true;
			scenes[name]();
			loading = false;
			foreach (Component component in objects.SelectMany(o => o.components).ToList())
			{
				Call(component, "Awake");
			}
			Frame();
		}

		/// <summary>Start before a script's first Update, Update for enabled scripts on active objects, then coroutines.</summary>
		public static void Frame()
		{
			for (int i = 0; i < objects.Count; i++)
			{
				for (int j = 0; objects[i].activeSelf && j < objects[i].components.Count; j++)
				{
					MonoBehaviour script = objects[i].components[j] as MonoBehaviour;
					if (script != null && script.enabled)
					{
						if (!script.started)
						{
							script.started = true;
							Call(script, "Start");
						}
						Call(script, "Update");
					}
				}
			}
			foreach (KeyValuePair<float, IEnumerator> routine in routines.ToList())
			{
				if (routine.Key <= time)
				{
					routines.Remove(routine);
					Resume(routine.Value);
				}
			}
			time += Step;
			key = KeyCode.None;
			if (next != null)
			{
				string name = next;
				next = null;
				Load(name);
			}
		}

		public static T Find<T>() where T : Component
		{
			return objects.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);
		}

		internal static void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				routines.Add(new KeyValuePair<float, IEnumerator>(time + (wait == null ? Step : wait.seconds), routine));
			}
		}

		internal static void Call(Component component, string methodName, object value = null)
		{
			MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
			if (method != null)
			{
				method.Invoke(component, method.GetParameters().Length == 0 ? null : new[] { value });
			}
		}
	}
}
