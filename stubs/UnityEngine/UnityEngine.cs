// Stand-in for the Unity engine (UnityEngine.dll): only the members that BaseScript
// calls, and what the player needs to run its frames. Nothing is rendered and nothing
// sounds: GUI calls are recorded for the player to show, AudioSource.Play prints.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;

namespace UnityEngine
{
	public class Object
	{
		public string name;
	}

	public class Component : Object
	{
		public GameObject gameObject;
	}

	public class GameObject : Object
	{
		List<Component> components = new List<Component>();

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		// Calls the method of that name on every component, private ones too.
		public void SendMessage(string methodName)
		{
			foreach (Component component in components)
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				// Unity's SendMessage logs an error when no component has the method; this stub
				// skips such components without a word.
				if (method != null)
				{
					method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, null, null);
				}
			}
		}
	}

	public class MonoBehaviour : Component
	{
		public AudioSource audio
		{
			get { return GetComponent<AudioSource>(); }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	[AttributeUsage(AttributeTargets.Class)]
	public class ExecuteInEditMode : Attribute
	{
	}

	public class AudioClip : Object
	{
	}

	public class Texture : Object
	{
	}

	public class TextAsset : Object
	{
		public string text;
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public float time;
		public float volume = 1;
		public bool isPlaying;

		public void Play()
		{
			isPlaying = true;
			Console.WriteLine("AudioSource.Play " + (clip == null ? "(no clip)" : clip.name));
		}
	}

	public struct Color
	{
	}

	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public struct Rect
	{
		public float x;
		public float y;
		public float width;
		public float height;

		public Rect(float x, float y, float width, float height)
		{
			this.x = x;
			this.y = y;
			this.width = width;
			this.height = height;
		}
	}

	public class GUIStyle
	{
		public int fontSize;
	}

	public class GUISkin : Object
	{
		public GUIStyle label = new GUIStyle();
		public GUIStyle button = new GUIStyle();
		public GUIStyle textField = new GUIStyle();
		public GUIStyle textArea = new GUIStyle();
	}

	public enum ScaleMode
	{
		StretchToFill,
		ScaleAndCrop
	}

	// What one GUI call of the last frame drew: a texture (text is its name), a button or a label.
	public struct Drawn
	{
		public string kind;
		public Rect rect;
		public string text;
		public float angle;
	}

	public static class GUI
	{
		public static GUISkin skin;
		public static List<Drawn> drawn = new List<Drawn>();
		public static float angle;
		static Vector2 group;

		static Rect Draw(string kind, Rect position, string text)
		{
			position.x += group.x;
			position.y += group.y;
			drawn.Add(new Drawn { kind = kind, rect = position, text = text, angle = angle });
			return position;
		}

		public static bool Button(Rect position, string text)
		{
			Rect r = Draw("button", position, text);
			float x = Input.mousePosition.x;
			float y = Screen.height - Input.mousePosition.y;
			if (Input.mouseClicked && x >= r.x && x < r.x + r.width && y >= r.y && y < r.y + r.height)
			{
				Input.mouseClicked = false;
				return true;
			}
			return false;
		}

		public static void Label(Rect position, string text)
		{
			Draw("label", position, text);
		}

		public static void DrawTexture(Rect position, Texture image)
		{
			Draw("texture", position, image.name);
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode)
		{
			Draw("texture", position, image.name);
		}

		public static void DrawTexture(Rect position, Texture image, ScaleMode scaleMode, bool alphaBlend, float imageAspect)
		{
			Draw("texture", position, image.name);
		}

		public static void BeginGroup(Rect position)
		{
			// A group here is one offset added in GUI.Draw, with no clipping and no nesting, and
			// EndGroup resets it to zero. Unity stacks nested groups and clips to each one.
			group = new Vector2(position.x, position.y);
		}

		public static void EndGroup()
		{
			group = new Vector2(0, 0);
		}
	}

	public static class GUIUtility
	{
		public static void RotateAroundPivot(float angle, Vector2 pivotPoint)
		{
			// The pivot is ignored and only the summed angle is recorded for each drawn item,
			// while Unity rotates GUI.matrix around the pivot.
			GUI.angle = (GUI.angle + angle) % 360;
		}
	}

	public static class Screen
	{
		public static int width;
		public static int height;
	}

	public static class Time
	{
		public static float time;
		public static float deltaTime;
		public static float timeScale = 1;
	}

	public enum KeyCode
	{
		None,
		Escape,
		LeftArrow,
		RightArrow
	}

	public enum TouchPhase
	{
		Began,
		Moved
	}

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 deltaPosition;
	}

	// The player sets these before a frame: a mouse, a keyboard and no touch screen.
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool mouseHeld;
		public static bool mousePressed;
		public static bool mouseClicked;
		public static KeyCode key;
		public static int touchCount = 0;

		public static bool GetKeyDown(KeyCode k)
		{
			return key == k;
		}

		public static bool GetMouseButton(int button)
		{
			return button == 0 && mouseHeld;
		}

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && mousePressed;
		}

		public static Touch GetTouch(int index)
		{
			throw new ArgumentException("Index out of bounds.");
		}
	}

	// One frame as the engine runs it: time moves on 1/60 s, then Update, then OnGUI.
	public static class PlayerLoop
	{
		static int frames;

		public static void Frame(GameObject scene)
		{
			frames++;
			Time.deltaTime = 1f / 60;
			Time.time = frames / 60f;
			scene.SendMessage("Update");
			GUI.drawn.Clear();
			GUI.angle = 0;
			scene.SendMessage("OnGUI");
		}
	}

	public static class Mathf
	{
		public static float Lerp(float a, float b, float t)
		{
			return a + (b - a) * Math.Clamp(t, 0, 1);
		}

		public static float Floor(float f)
		{
			return MathF.Floor(f);
		}

		public static int FloorToInt(float f)
		{
			return (int)MathF.Floor(f);
		}
	}

	public static class Application
	{
		public static int targetFrameRate;
		public static bool quitting;

		public static void Quit()
		{
			// Unity shuts the player down; here only this flag is set.
			quitting = true;
		}

		public static void OpenURL(string url)
		{
			Console.WriteLine("Application.OpenURL " + url);
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	// Kept in a file in the user's home, across runs.
	public static class PlayerPrefs
	{
		static string FilePath
		{
			get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".playerprefs"); }
		}

		static string[] Lines()
		{
			return File.Exists(FilePath) ? File.ReadAllLines(FilePath) : new string[0];
		}

		public static int GetInt(string key)
		{
			string line = Lines().LastOrDefault(l => l.StartsWith(key + "="));
			return line == null ? 0 : int.Parse(line.Substring(key.Length + 1));
		}

		public static void SetInt(string key, int value)
		{
			File.WriteAllLines(FilePath, Lines().Where(l => !l.StartsWith(key + "=")).Append(key + "=" + value));
		}
	}

	// Files in the Resources folder beside the program, found by name without extension.
	public static class Resources
	{
		public static Object Load(string path)
		{
			return Load<Object>(path);
		}

		public static T Load<T>(string path) where T : Object
		{
			// Directory.GetFiles throws if the Resources folder is missing, where Unity's
			// Resources.Load returns null for an asset it cannot find.
			foreach (string file in Directory.GetFiles(Path.Combine(AppContext.BaseDirectory, "Resources"), path + ".*"))
			{
				string extension = Path.GetExtension(file);
				Object asset = null;
				if (extension == ".txt")
				{
					asset = new TextAsset { text = File.ReadAllText(file) };
				}
				if (extension == ".wav" || extension == ".ogg")
				{
					asset = new AudioClip();
				}
				if (extension == ".png" || extension == ".jpg")
				{
					asset = new Texture();
				}
				if (asset is T)
				{
					asset.name = path;
					return (T)asset;
				}
			}
			return null;
		}
	}

	public static class SystemInfo
	{
		public static string deviceUniqueIdentifier
		{
			get { return File.ReadAllText("/etc/machine-id").Trim(); }
		}
	}

	// Sends a real GET in the background, one after another; http_proxy and https_proxy are honoured.
	// A failure is ignored.
	public class WWW
	{
		static HttpClient client = new HttpClient { Timeout = TimeSpan.FromSeconds(5) };
		static Task requests = Task.CompletedTask;

		public WWW(string url)
		{
			requests = requests.ContinueWith(t => client.GetAsync(url).ContinueWith(r => r.Exception)).Unwrap();
		}

		public static string EscapeURL(string s)
		{
			return WebUtility.UrlEncode(s);
		}

		// The player lets the requests finish before it exits.
		public static void WaitForRequests()
		{
			requests.Wait(TimeSpan.FromSeconds(6));
		}
	}
}
