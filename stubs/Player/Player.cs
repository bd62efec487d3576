// Stand-in for the Unity player and the scene: sets the screen, creates the object with
// its AudioSource and BaseScript, sets the inspector values, runs the frames, and reads
// commands from standard input, one a line:
//   click X Y, drag X1 Y1 X2 Y2, key NAME, wait S, show
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;

/// <summary>
/// Builds a scene holding one BaseScript with named placeholder textures and clips loaded by
/// frequency, sends it Awake and Start, then turns each input line into mouse, drag, key or timed
/// frames and prints drawn GUI items and audio state on show.
/// </summary>
public class Player
{
	public GameObject scene = new GameObject();
	public BaseScript script;

	public Player()
	{
		Screen.width = 720;
		Screen.height = 1280;
		scene.AddComponent<AudioSource>();
		script = scene.AddComponent<BaseScript>();
		script.guilib = Textures("guilib", 16);
		script.guilib2 = Textures("guilib2", 5);
		script.menu_items = Textures("menu_items", 12);
		script.Timer_GUI_DB = Textures("Timer_GUI_DB", 50);
		script.battIndicator = Textures("battIndicator", 21);
		script.customGuiStyle = new GUISkin();
		script.solefiggo9 = new int[] { 174, 285, 396, 417, 528, 639, 741, 852, 963 };
		script.solefiggo12 = new int[] { 174, 285, 396, 417, 528, 639, 741, 852, 963, 1074, 1179, 1284 };
		script.Chackraballancing = new int[] { 396, 417, 528, 639, 741, 852, 963 };
		script.Solefiggo_9 = Clips(script.solefiggo9);
		script.Solefiggo_12 = Clips(script.solefiggo12);
		script.Chackra_Ballancing = Clips(script.Chackraballancing);
		script.batt_path = new string[] { "/sys/class/power_supply/battery/capacity" };
		scene.SendMessage("Awake");
		scene.SendMessage("Start");
		Frame();
	}

	static Texture[] Textures(string slot, int count)
	{
		return Enumerable.Range(0, count).Select(i => new Texture { name = slot + "[" + i + "]" }).ToArray();
	}

	static AudioClip[] Clips(int[] frequencies)
	{
		return frequencies.Select(f => Resources.Load<AudioClip>("" + f)).ToArray();
	}

	void Frame()
	{
		PlayerLoop.Frame(scene);
		Input.mousePressed = false;
		Input.mouseClicked = false;
		Input.key = KeyCode.None;
	}

	static float Number(string s)
	{
		return float.Parse(s, CultureInfo.InvariantCulture);
	}

	void MoveMouse(float x, float y)
	{
		Input.mousePosition = new Vector3(x, Screen.height - y, 0);
	}

	// Runs one command and returns what it prints.
	public string Run(string line)
	{
		string[] a = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (a.Length == 0 ? "" : a[0])
		{
			case "":
				break;
			case "click":
				MoveMouse(Number(a[1]), Number(a[2]));
				Input.mouseHeld = Input.mousePressed = Input.mouseClicked = true;
				Frame();
				Input.mouseHeld = false;
				break;
			case "drag":
				float x = Number(a[1]), y = Number(a[2]), dx = Number(a[3]) - x, dy = Number(a[4]) - y;
				MoveMouse(x, y);
				Input.mouseHeld = Input.mousePressed = true;
				Frame();
				for (int n = 1; n <= 10; n++)
				{
					MoveMouse(x + dx * n / 10, y + dy * n / 10);
					Frame();
				}
				Input.mouseHeld = false;
				Frame();
				break;
			case "key":
				Input.key = Enum.Parse<KeyCode>(a[1]);
				Frame();
				break;
			case "wait":
				// Each second of wait runs 60 frames, so "wait 0.5" runs 30, unlike a real Unity
				// player, whose frames per second vary.
				for (int n = (int)Math.Round(Number(a[1]) * 60); n > 0; n--)
				{
					Frame();
				}
				break;
			case "show":
				return Show();
			default:
				return "unknown command: " + line + "\n";
		}
		return "";
	}

	string Show()
	{
		StringBuilder s = new StringBuilder();
		foreach (Drawn d in GUI.drawn)
		{
			Rect r = d.rect;
			s.Append(d.kind + " " + string.Join(" ", new[] { r.x, r.y, r.width, r.height }.Select(v => (int)Math.Round(v))));
			s.Append(" \"" + d.text.Replace("\n", "\\n") + "\"");
			s.AppendLine(d.angle == 0 ? "" : " rotated " + Math.Round(d.angle));
		}
		AudioSource audio = scene.GetComponent<AudioSource>();
		s.AppendLine("audio " + (audio.clip == null ? "none" : audio.clip.name) + " volume " + audio.volume.ToString("F2", CultureInfo.InvariantCulture) + (audio.isPlaying ? " playing" : " stopped"));
		return s.ToString();
	}

	public static void Main()
	{
		Player player = new Player();
		string line;
		while (!Application.quitting && (line = Console.ReadLine()) != null)
		{
			Console.Write(player.Run(line));
		}
		WWW.WaitForRequests();
	}
}
