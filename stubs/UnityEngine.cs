// Stand-in for the Unity engine (UnityEngine), which cannot run here: the members that MenuManager
// calls, and the engine's own part (GameObject, AddComponent, SendMessage). What it cannot do here
// (open a URL, load a scene, quit) it logs in one line through Debug.Log.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class Object {
		public string name;
	}

	public class Component : Object {
		public GameObject gameObject { get; internal set; }
	}

	public class MonoBehaviour : Component {
	}

	public class Transform : Component {
		public Vector3 position, eulerAngles;
	}

	public class AudioSource : Component {
		public float volume = 1;
	}

	public class GameObject : Object {
		public Transform transform;
		public bool activeSelf { get; private set; } = true;
		List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
		}

		public GameObject gameObject { get { return this; } }

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			components.Add(c);
			return c;
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(c => c is T);
		}

		// Calls the method of that name, private ones too, on each component, as the engine calls
		// Awake and Start and as a button calls its handler. What the method throws comes through as it is.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component c in components.ToArray()) {
				MethodInfo m = c.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (m != null)
					m.Invoke(c, BindingFlags.DoNotWrapExceptions, null, m.GetParameters().Length == 0 ? null : new object[] { value }, null);
			}
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public override string ToString()
		{
			return FormattableString.Invariant($"({x:F2}, {y:F2}, {z:F2})");
		}
	}

	public struct Color {
		public float r, g, b, a;

		public Color(float r, float g, float b, float a = 1)
		{
			this.r = r; this.g = g; this.b = b; this.a = a;
		}

		public static readonly Color black = new Color(0, 0, 0), blue = new Color(0, 0, 1), cyan = new Color(0, 1, 1),
			gray = new Color(0.5f, 0.5f, 0.5f), green = new Color(0, 1, 0), grey = gray, magenta = new Color(1, 0, 1),
			red = new Color(1, 0, 0), white = new Color(1, 1, 1), yellow = new Color(1, 0.92156863f, 0.015686275f);

		public override string ToString()
		{
			return FormattableString.Invariant($"RGBA({r:F3}, {g:F3}, {b:F3}, {a:F3})");
		}
	}

	public class Texture : Object {
	}

	public class Material : Object {
		public Color color = Color.white;
		public Texture mainTexture;
	}

	public class Debug {
		// What was logged, kept so that a test can see it.
		public static List<string> logged = new List<string>();

		public static void Log(object message)
		{
			Console.WriteLine(message);
			logged.Add(message.ToString());
		}
	}

	public class PlayerPrefs {
		static Dictionary<string, string> prefs = new Dictionary<string, string>();

		public static void SetString(string key, string value)
		{
			prefs[key] = value;
		}

		public static string GetString(string key)
		{
			return prefs.TryGetValue(key, out string value) ? value : "";
		}

		public static void DeleteAll()
		{
			prefs.Clear();
		}
	}

	public class Application {
		public static void OpenURL(string url)
		{
			Debug.Log("Application.OpenURL " + url);
		}

		public static void LoadLevel(int index)
		{
			Debug.Log("Application.LoadLevel " + index);
		}

		public static void Quit()
		{
			Debug.Log("Application.Quit");
		}
	}
}
