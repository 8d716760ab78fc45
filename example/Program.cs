// The example host: it does the engine's part for the game's scripts on the stand-in engine. It loads the
// scenes of the build list, runs frames of 1/30 s and takes the player's input as commands, one a line.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Host
{
	/// <summary>
	/// As Unity's build settings: 0 Preload, 1 MainMenu, 2 to 22 lvl1 to lvl21, then the menus.
	/// </summary>
	public static readonly string[] BuildList = new[] { "Preload", "MainMenu" }
		.Concat(Enumerable.Range(1, 21).Select(n => "lvl" + n))
		.Concat(new[] { "ModeSelect", "LevelSelection", "Garage", "Settings" }).ToArray();

	const float frame = 1 / 30f;

	public static void Main()
	{
		Start();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Command(line);
		}
	}

	public static void Start()
	{
		Engine.Start(BuildList, Scenes.Build);
	}

	/// <summary>
	/// Runs one command; a line that is not one prints what is wrong and is skipped.
	/// </summary>
	public static void Command(string line)
	{
		string[] w = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		try
		{
			if (w.Length > 0)
			{
				Run(w);
			}
		}
		catch (Exception e)
		{
			Console.WriteLine("? " + line + ": " + e.Message);
		}
	}

	static void Run(string[] w)
	{
		switch (w[0] + " " + (w.Length - 1))
		{
		case "wait 1":
			for (int n = (int)Math.Round(Number(w[1]) / frame); n > 0; n--)
			{
				Engine.Frame(frame);
			}
			return;
		case "key 1":
			Engine.PressKey((KeyCode)Enum.Parse(typeof(KeyCode), w[1]));
			break;
		case "axis 2":
			Engine.SetAxis(w[1], Number(w[2]));
			return;
		case "send 2":
			Need(w[1]).SendMessage(w[2]);
			break;
		case "click 1":
			Need(w[1]).SendMessage("OnMouseDown", SendMessageOptions.DontRequireReceiver);
			Need(w[1]).SendMessage("OnMouseUp", SendMessageOptions.DontRequireReceiver);
			break;
		case "hit 2":
			Need(w[1]).SendMessage("OnCollisionEnter", new Collision(Other(w[2]).gameObject), SendMessageOptions.DontRequireReceiver);
			break;
		case "enter 2":
			Collider spot = Other(w[2]);
			Need(w[1]).SendMessage("OnTriggerEnter", spot, SendMessageOptions.DontRequireReceiver);
			Need(w[1]).SendMessage("OnTriggerStay", spot, SendMessageOptions.DontRequireReceiver);
			break;
		case "exit 2":
			Need(w[1]).SendMessage("OnTriggerExit", Other(w[2]), SendMessageOptions.DontRequireReceiver);
			break;
		case "set 4":
			Component c = Need(w[1]).GetComponent(w[2]);
			System.Reflection.FieldInfo f = c == null ? null : c.GetType().GetField(w[3]);
			if (f == null)
			{
				throw new ArgumentException("no public field " + w[2] + "." + w[3] + " on " + w[1]);
			}
			f.SetValue(c, Convert.ChangeType(w[4], f.FieldType, CultureInfo.InvariantCulture));
			return;
		case "face 2":
			Need(w[1]).transform.eulerAngles = new Vector3(0, Number(w[2]), 0);
			return;
		case "online 1":
			if (w[1] != "yes" && w[1] != "no")
			{
				throw new FormatException("online yes or online no");
			}
			Application.internetReachability = w[1] == "yes" ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;
			return;
		case "prefs 2":
			PlayerPrefs.SetInt(w[1], int.Parse(w[2]));
			return;
		case "show 0":
			Show();
			return;
		default:
			throw new FormatException("not a command, or not its number of words");
		}
		Engine.Frame(frame);
	}

	static float Number(string text)
	{
		return float.Parse(text, CultureInfo.InvariantCulture);
	}

	static GameObject Need(string name)
	{
		GameObject o = GameObject.Find(name);
		if (o == null)
		{
			throw new ArgumentException("no active object " + name);
		}
		return o;
	}

	/// <summary>
	/// The other side of a collision or trigger: an object with that tag, gone at the end of the frame.
	/// </summary>
	static Collider Other(string tag)
	{
		GameObject o = new GameObject(tag);
		o.tag = tag;
		UnityEngine.Object.Destroy(o);
		return o.AddComponent<Collider>();
	}

	static void Show()
	{
		foreach (GameObject o in Engine.objects.Where(o => o.activeSelf))
		{
			GUIText text = o.GetComponent<GUIText>();
			Console.WriteLine(o.name + (text != null ? " \"" + text.text + "\" " + text.color : "") + (o.renderer != null && !o.renderer.enabled ? " off" : ""));
		}
	}
}
