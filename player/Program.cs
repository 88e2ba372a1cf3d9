// The start: does the Unity player's part. Registers the game's two scenes, loads scene 0, then
// runs frames and reads one command a line from standard input.
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main()
	{
		// Builds scene 0 and runs one frame before the first command is read, so by then every
		// active menu script has had its Start called.
		Start();
		string line;
		// The loop stops at end of input or once quit has set Engine.quitting; either way
		// PlayerPrefs are written afterwards.
		while (!Engine.quitting && (line = Console.ReadLine()) != null)
			Run(line);
		PlayerPrefs.Save();
	}

	public static void Start()
	{
		Engine.Reset();
		Screen.width = 1280;
		Screen.height = 720;
		Engine.RegisterScene(0, Scenes.Menu);
		Engine.RegisterScene(1, Scenes.Game);
		Application.LoadLevel(0);
		Engine.Frame();
	}

	/// <summary>
	/// Invariant culture reads "1.5" the same on any locale; text that is not a number throws, and
	/// nothing here catches it.
	/// </summary>
	static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

	/// <summary>One command; each that acts on the game is followed by one frame.</summary>
	public static void Run(string line)
	{
		string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) return;
		// Engine.Find takes the last active object with that name, so the latest-created one wins
		// when names repeat; inactive objects are never found.
		GameObject target = words.Length > 1 ? Engine.Find(words[1]) : null;
		switch (words[0])
		{
			case "click":
				// A locked Button is skipped; only when no same-named active object has an
				// interactable Button is a Toggle flipped instead.
				var button = Engine.Objects.Where(go => go.name == words[1]).Select(go => go.GetComponent<Button>()).LastOrDefault(b => b != null && b.interactable);
				var toggle = Engine.Objects.Where(go => go.name == words[1]).Select(go => go.GetComponent<Toggle>()).LastOrDefault(t => t != null);
				if (button != null) button.onClick.Invoke();
				else if (toggle != null) toggle.isOn = !toggle.isOn;
				else { Console.WriteLine("No active button " + words[1]); return; }
				break;
			case "send":
				if (target == null) { Console.WriteLine("No active object " + words[1]); return; }
				target.SendMessage(words[2], words.Length > 3 ? words[3] : null);
				break;
			case "set":
				// The first component, in GetComponents order, that has a public field of that
				// name is the one written.
				var field = target == null ? null : target.GetComponents<Component>().Select(c => Tuple.Create(c, c.GetType().GetField(words[2]))).FirstOrDefault(f => f.Item2 != null);
				if (field == null) { Console.WriteLine("No field " + words[2] + " on " + words[1]); return; }
				// Convert.ChangeType covers primitives, so "set Truck gear 2" writes
				// Drivetrain.gear; no frame follows, so the next command that runs one is the
				// first to see it.
				field.Item2.SetValue(field.Item1, Convert.ChangeType(words[3], field.Item2.FieldType, CultureInfo.InvariantCulture));
				return;
			case "move":
				if (target == null) { Console.WriteLine("No active object " + words[1]); return; }
				// The frame after the move runs Contacts while the time scale is above 0, so an
				// overlap made by the move is reported in that frame.
				target.transform.position = new Vector3(Number(words[2]), Number(words[3]), Number(words[4]));
				break;
			case "key":
				// Frame ends with Input.Set(null), so a key is held for one frame only.
				Input.Set(words[1]);
				break;
			case "touch":
				// Four numbers per touch, x y dx dy, all in phase Moved; "touch 100 200 5 0" makes
				// one touch, and words beyond a multiple of four are dropped.
				var touches = new Touch[(words.Length - 1) / 4];
				for (int i = 0; i < touches.Length; i++)
					touches[i] = new Touch
					{
						position = new Vector2(Number(words[1 + 4 * i]), Number(words[2 + 4 * i])),
						deltaPosition = new Vector2(Number(words[3 + 4 * i]), Number(words[4 + 4 * i])),
						phase = TouchPhase.Moved
					};
				Input.Set(null, touches);
				break;
			case "wait":
				// Runs round(seconds / 0.02) frames, e.g. 25 for "wait 0.5", and returns so no
				// extra frame is added.
				Engine.Run(Number(words[1]));
				return;
			case "show":
				if (words.Length == 1) Console.Write(Show());
				else if (target == null) Console.WriteLine("No active object " + words[1]);
				else Console.WriteLine(target.name + " at " + target.transform.position + " angles " + target.transform.eulerAngles + " scale " + target.transform.localScale);
				return;
			case "quit":
				Application.Quit();
				return;
			default:
				Console.WriteLine("Commands: click, send, set, move, key, touch, wait, show, quit");
				return;
		}
		Engine.Frame();
	}

	static string Describe(Color c)
	{
		if (c.r == 1 && c.g == 0 && c.b == 0) return "red";
		if (c.r == 0 && c.g == 0 && c.b == 1) return "blue";
		return c.r == 1 && c.g == 1 && c.b == 1 ? "white" : c.ToString();
	}

	/// <summary>What the screen shows: texts, buttons, toggles, what GUI drew and what sounds.</summary>
	public static string Show()
	{
		var screen = new StringBuilder();
		foreach (var go in Engine.Objects)
		{
			foreach (var text in go.GetComponents<Text>())
				screen.AppendLine(go.name + ": " + text.text.Replace("\n", " ").Trim() + (Describe(text.color) == "white" ? "" : " (" + Describe(text.color) + ")"));
			foreach (var button in go.GetComponents<Button>())
				screen.AppendLine("[" + go.name + "]" + (button.interactable ? "" : " (locked)"));
			foreach (var toggle in go.GetComponents<Toggle>())
				screen.AppendLine((toggle.isOn ? "[x] " : "[ ] ") + go.name);
			foreach (var source in go.GetComponents<AudioSource>())
			{
				if (source.isPlaying) screen.AppendLine("music: " + source.clip.name);
				// A one-shot counts while its time lies within the last frame step, 0.02 ×
				// timeScale, with 1e-4 of slack for float rounding.
				if (source.oneShot != null && source.oneShotTime >= Time.time - 0.02f * Time.timeScale - 1e-4f)
					screen.AppendLine("sound: " + source.oneShot.name + " at volume " + source.oneShotVolume);
			}
		}
		// Frame clears GUI just before OnGUI, so this lists only what the last frame drew.
		foreach (var drawn in GUI.drawn) screen.AppendLine("GUI: " + drawn);
		return screen.ToString();
	}
}
