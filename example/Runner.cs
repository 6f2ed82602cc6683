/*
 * Turns a text script into engine runs: lines under a level line are stored and replayed through
 * Engine.BuildLevel whenever that level loads, play loads the first level, and later lines become
 * input, run or show commands. A failing line prints its number and message, and the script goes
 * on.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

// Does the host's part for the engine stand-in: builds scenes described in a text file, feeds input, runs frames and prints them.
public static class Runner
{
	public static void Run (string text, TextWriter output)
	{
		// Maps each level name to its lines, each kept with its 1-based line number for error
		// messages.
		Dictionary<string, List<(int, string[])>> levels = new Dictionary<string, List<(int, string[])>> ();
		List<(int, string[])> scene = null;
		bool playing = false;
		Engine.Reset (output);
		// Object lines run first because OrderBy is stable and puts false first, so add and set
		// lines may name objects declared later in the block.
		Engine.BuildLevel = level =>
		{
			if (levels.TryGetValue (level, out List<(int, string[])> lines))
				foreach ((int number, string[] words) in lines.OrderBy (l => l.Item2[0] != "object"))
					Try (output, number, () => Describe (words));
		};
		string[] all = text.Split ('\n');
		for (int i = 0; i < all.Length && !Engine.quit; i++)
		{
			// Drops text after '#', then splits on whitespace, which is what a null separator
			// array means.
			string[] w = all[i].Split ('#')[0].Split ((char[]) null, StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0)
				continue;
			// Object, add and set lines before any level line, and all lines after play, go to
			// Command, which rejects them as unknown.
			if (!playing && w[0] == "level")
				levels[w[1]] = scene = new List<(int, string[])> ();
			else if (!playing && scene != null && (w[0] == "object" || w[0] == "add" || w[0] == "set"))
				scene.Add ((i + 1, w));
			else if (!playing && w[0] == "play")
			{
				playing = true;
				Engine.Load (w[1]);
			}
			else
				Try (output, i + 1, () => Command (w, output));
		}
	}

	static void Try (TextWriter output, int number, Action action)
	{
		try
		{
			action ();
		}
		catch (Exception e)
		{
			output.WriteLine ("line " + number + ": " + e.Message);
		}
	}

	static float N (string s) => float.Parse (s, CultureInfo.InvariantCulture);

	static GameObject Find (string name) => Engine.objects.Find (o => o.name == name) ?? throw new Exception ("no object " + name);

	static void Describe (string[] w)
	{
		if (w[0] == "object")
		{
			GameObject o = new GameObject (w[1]);
			o.transform.position = new Vector3 (N (w[2]), N (w[3]), N (w[4]));
			if (w.Length > 5)
				o.tag = w[5];
			if (w.Length > 6)
				o.layer = int.Parse (w[6]);
			return;
		}
		// Looks the name up as a full name in raycast's assembly first, then as a UnityEngine type
		// by its short name.
		Type type = typeof (raycast).Assembly.GetType (w[2]) ?? typeof (Camera).Assembly.GetType ("UnityEngine." + w[2]);
		if (type == null || !type.IsSubclassOf (typeof (Component)))
			throw new Exception ("no component type " + w[2]);
		if (w[0] == "add")
		{
			Find (w[1]).AddComponent (type);
			return;
		}
		Component c = Find (w[1]).GetComponent (type) ?? throw new Exception (w[1] + " has no " + w[2]);
		FieldInfo field = type.GetField (w[3]);
		PropertyInfo property = type.GetProperty (w[3]);
		Type kind = field?.FieldType ?? property?.PropertyType ?? throw new Exception (w[2] + " has no " + w[3]);
		object value;
		if (kind == typeof (bool))
			value = bool.Parse (w[4]);
		else if (kind == typeof (Vector3))
			value = new Vector3 (N (w[4]), N (w[5]), N (w[6]));
		else if (kind == typeof (GameObject))
			value = Find (w[4]);
		else if (kind.IsPrimitive)
			value = Convert.ChangeType (N (w[4]), kind);
		else if (kind == typeof (GUIStyle))
			value = (GUIStyle) w[4];
		else
		{
			// Any other type is treated as an asset reference: it is built with its parameterless
			// constructor and named by the word.
			UnityEngine.Object asset = (UnityEngine.Object) Activator.CreateInstance (kind);
			asset.name = w[4];
			value = asset;
		}
		if (field != null)
			field.SetValue (c, value);
		else
			property.SetValue (c, value);
	}

	static void Command (string[] w, TextWriter output)
	{
		switch (w[0])
		{
		case "touch":
			Input.touches = Input.touches.Append (new Touch { position = new Vector2 (N (w[1]), N (w[2])), phase = w.Length > 3 && w[3] == "moved" ? TouchPhase.Moved : TouchPhase.Began }).ToArray ();
			break;
		case "mouse":
			// Down lasts one frame, while held lasts until a release line for that button.
			Input.mouseDown[int.Parse (w[1])] = Input.mouseHeld[int.Parse (w[1])] = true;
			Input.mousePosition = new Vector3 (N (w[2]), N (w[3]), 0);
			break;
		case "move":
			Input.mousePosition = new Vector3 (N (w[1]), N (w[2]), 0);
			break;
		case "release":
			Input.mouseHeld[int.Parse (w[1])] = false;
			break;
		case "click":
			GUI.click = new Vector2 (N (w[1]), N (w[2]));
			break;
		case "key":
			Input.keysDown.Add (w[1]);
			break;
		case "run":
			// Seconds become rounded 0.02 s frames, so run 1 is 50 frames and run 3.1 is 155.
			for (int frames = (int) Math.Round (N (w[1]) / 0.02); frames > 0 && !Engine.quit; frames--)
				Engine.Frame ();
			break;
		case "show":
			output.WriteLine ("time scale " + Vector3.Format (Time.timeScale));
			foreach (GameObject o in Engine.objects)
				output.WriteLine (o.name + " " + o.transform.position + " " + o.transform.eulerAngles + string.Concat (o.components.Skip (1).Select (c => " " + c.GetType ().Name + (c is Behaviour b && !b.enabled ? " (off)" : "") + (c is GUITexture t ? " " + t.texture?.name : ""))));
			foreach (string control in GUI.drawn)
				output.WriteLine (control);
			break;
		default:
			throw new Exception ("unknown command " + w[0]);
		}
	}
}
