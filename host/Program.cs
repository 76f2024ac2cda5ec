// The start: plays the engine's part for the game's scripts. It builds the scenes, runs the frames and feeds in
// the player's typed commands, one a line, running one frame after each.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// Each Engine.Frame call here advances this step, so wait S runs about S × 60 frames: wait 0.5
	/// gives 30 frames and wait 2 gives 120.
	/// </summary>
	const float FrameTime = 1f / 60f;
	/// <summary>
	/// Holds hold triggers that got a pointer-down and no pointer-up yet. A repeated hold sends no
	/// second down, and release sends up only for a trigger held here. Start empties it along with
	/// the engine reset.
	/// </summary>
	static readonly HashSet<EventTrigger> pressed = new HashSet<EventTrigger>();

	public static int Main(string[] args)
	{
		// "--data PATH" picks the data path. If the flag is absent or is the last argument, "data"
		// is used. For args {"--data", "saves"}, dataAt is 0 and 1 < 2, so the path is "saves".
		int dataAt = Array.IndexOf(args, "--data");
		Engine.Reported += Console.WriteLine;
		Start(dataAt >= 0 && dataAt + 1 < args.Length ? args[dataAt + 1] : "data");
		string line;
		// The quit flag is checked before each read, so a frame that asks to quit stops input at
		// once. End of input or a line "quit" also ends the loop, and blank lines run no frame.
		while (!Engine.quitRequested && (line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			if (line.Trim().Length > 0) Run(line);
		}
		// Sent once after the loop, whichever way it ended.
		Engine.SendAll("OnApplicationQuit");
		return 0;
	}

	// Registers the scenes and loads scene 0, as the engine does at launch.
	public static void Start(string data)
	{
		// Resets the engine with the data path and drops holds, registers the scene builders, then
		// loads scene 0 and runs one frame before the first command is read.
		Engine.Reset(data);
		pressed.Clear();
		Scenes.Register();
		Engine.LoadScene(0);
		Engine.Frame(FrameTime);
	}

	/// <summary>
	/// The invariant culture reads "0.5" the same on any locale. Bad text throws FormatException,
	/// which Run catches as an unreadable command.
	/// </summary>
	static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);

	/// <summary>
	/// Prints a note and returns null when no active object has the name; each caller stops on
	/// null.
	/// </summary>
	static GameObject Active(string name)
	{
		GameObject g = GameObject.Find(name);
		if (g == null) Console.WriteLine("no active object named " + name);
		return g;
	}

	// Runs one command, then one frame (or S seconds of frames for wait).
	public static void Run(string command)
	{
		// Empty entries are dropped, so "click  Play" gives {"click", "Play"}. arg rejoins the
		// remaining words with single spaces, so a name such as "Main Camera" stays whole; it is
		// null when no word follows the command.
		string[] w = command.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		string arg = w.Length > 1 ? string.Join(" ", w.Skip(1)) : null;
		// One frame follows each command unless a case changes this: press has already run its own
		// frame, and unknown or unreadable commands run none.
		int frames = 1;
		try
		{
			switch (w[0])
			{
				// Rounds seconds to whole frames, with at least one. wait 0.01 is 0.6 frames,
				// which rounds to 1; wait 0 gives Max(1, 0) = 1.
				case "wait": frames = Math.Max(1, (int)Math.Round(Number(w[1]) / FrameTime)); break;
				case "click": Click(arg); break;
				case "hold": Hold(arg, true); break;
				case "release": Hold(arg, false); break;
				// Enum.Parse throws ArgumentException for a key name that KeyCode lacks, and the
				// filtered catch below reports that as unreadable.
				case "keydown": Input.SetKey(Enum.Parse<KeyCode>(w[1]), true); break;
				case "keyup": Input.SetKey(Enum.Parse<KeyCode>(w[1]), false); break;
				// The key is down for one frame and released after it. Because frames is 0, the
				// release is first seen in the next command's frame.
				case "press":
					Input.SetKey(Enum.Parse<KeyCode>(w[1]), true);
					Engine.Frame(FrameTime);
					Input.SetKey(Enum.Parse<KeyCode>(w[1]), false);
					frames = 0;
					break;
				case "tap": Tap(arg); break;
				case "drag": Input.Drag(Number(w[1])); break;
				case "tilt": Input.acceleration = new Vector3(Number(w[1]), 0f, 0f); break;
				case "move": Move(w); break;
				// Only w[3] is passed on, typed by Parse; without it the message carries null. A
				// missing object skips the call through ?.
				case "call": Active(w[1])?.SendMessage(w[2], w.Length > 3 ? Parse(w[3]) : null); break;
				// Any word other than "on" sends false.
				case "focus": Engine.SendAll("OnApplicationFocus", w[1] == "on"); break;
				case "look": Look(arg); break;
				default: Console.WriteLine("unknown command " + w[0]); frames = 0; break;
			}
		}
		catch (Exception e) when (e is FormatException || e is ArgumentException || e is IndexOutOfRangeException)
		{
			// Missing words (IndexOutOfRange), bad numbers and bad key names are input errors and
			// run no frame.
			Console.WriteLine("cannot read the command: " + command);
			frames = 0;
		}
		catch (Exception e)
		{
			// Any other exception, such as one thrown by a game script inside a handler, is
			// reported, and the frames below still run.
			Engine.Report("exception " + e.GetType().Name + ": " + e.Message + Environment.NewLine + e.StackTrace);
		}
		// Stops early once a frame requests quit, so a long wait does not keep running.
		for (int i = 0; i < frames && !Engine.quitRequested; i++) Engine.Frame(FrameTime);
	}

	static object Parse(string s)
	{
		// int is tried first so "3" stays an int. "3.5" becomes a float, "true" a bool, and
		// anything else the string itself.
		if (int.TryParse(s, out int i)) return i;
		if (float.TryParse(s, NumberStyles.Float, CultureInfo.InvariantCulture, out float f)) return f;
		if (bool.TryParse(s, out bool b)) return b;
		return s;
	}

	// The UI element a tap on NAME lands on: the topmost raycast target drawn in it (children draw over their parent).
	static GameObject Hit(GameObject g)
	{
		GameObject top = null;
		// Depth-first: g counts when it has an enabled raycast-target Graphic. Each active child's
		// result then replaces it, and later children replace earlier ones, so the last-drawn
		// target wins. A button with a raycast-target label child returns the label.
		if (g.GetComponents<Graphic>().Any(x => x.enabled && x.raycastTarget)) top = g;
		foreach (Transform child in g.transform)
		{
			// Inactive children are skipped together with their subtrees. g itself is not checked,
			// since callers found it active.
			if (!child.gameObject.activeInHierarchy) continue;
			GameObject hit = Hit(child.gameObject);
			if (hit != null) top = hit;
		}
		return top;
	}

	/// <summary>
	/// The tap counts only when the topmost target's nearest Button up the hierarchy is g's own and
	/// is enabled and interactable; then onClick runs. A hit on a child label climbs back to g's
	/// Button, but a hit on a nested button is reported as landing there.
	/// </summary>
	static void Click(string name)
	{
		GameObject g = Active(name);
		if (g == null) return;
		GameObject hit = Hit(g);
		Button button = hit?.transform.GetComponentInParent<Button>();
		if (button == null || !button.enabled) Console.WriteLine("the tap on " + name + " reaches no button");
		else if (button.gameObject != g) Console.WriteLine("the tap on " + name + " lands on " + button.name);
		else if (!button.interactable) Console.WriteLine(name + " is not interactable");
		else button.onClick.Invoke();
	}

	/// <summary>
	/// Unlike click, finger down needs g itself to be the topmost target, so a hit on a child
	/// fails. Release skips the hit test and sends up only for a trigger pressed here.
	/// </summary>
	static void Hold(string name, bool down)
	{
		GameObject g = Active(name);
		// g?. lets the lookup run before the null check below.
		EventTrigger trigger = g?.GetComponent<EventTrigger>();
		if (g == null) return;
		if (trigger == null) Console.WriteLine(name + " is not a hold button");
		else if (!down)
		{
			if (pressed.Remove(trigger)) trigger.OnPointerUp(new PointerEventData());
		}
		else if (Hit(g) != g) Console.WriteLine("the finger on " + name + " reaches no hold button");
		else if (pressed.Add(trigger)) trigger.OnPointerDown(new PointerEventData());
	}

	static void Tap(string name)
	{
		GameObject g = Active(name);
		if (g == null) return;
		// Input.Tap gets the screen point of the object's world position as the main camera
		// projects it.
		if (Camera.main == null) Console.WriteLine("no camera shows " + name);
		else Input.Tap(Camera.main.WorldToScreenPoint(g.transform.position));
	}

	/// <summary>
	/// move NAME X Y Z [ANGLE] sets the world position. An angle replaces the whole rotation with
	/// one about z, so any x and y rotation is lost.
	/// </summary>
	static void Move(string[] w)
	{
		GameObject g = Active(w[1]);
		if (g == null) return;
		g.transform.position = new Vector3(Number(w[2]), Number(w[3]), Number(w[4]));
		if (w.Length > 5) g.transform.rotation = Quaternion.Euler(0f, 0f, Number(w[5]));
	}

	static void Look(string name)
	{
		if (name == null)
		{
			// With no name, prints the tree of each active Canvas.
			foreach (GameObject canvas in Engine.SceneObjects.Where(g => g.name == "Canvas" && g.activeInHierarchy)) Tree(canvas.transform, 0);
			return;
		}
		// An active object with the name wins. Otherwise an inactive one is used, so a hidden
		// panel can still be read.
		GameObject o = Engine.SceneObjects.FirstOrDefault(g => g.name == name && g.activeInHierarchy) ?? Engine.SceneObjects.FirstOrDefault(g => g.name == name);
		if (o == null)
		{
			Console.WriteLine("no object named " + name);
			return;
		}
		Console.WriteLine(o.name + " at " + o.transform.position + " angles " + o.transform.eulerAngles + (o.activeInHierarchy ? "" : " (inactive)") + " tag " + o.tag);
		foreach (Component c in o.GetComponents<Component>().Where(c => !(c is Transform)))
			Console.WriteLine("  " + c.GetType().Name + ": " + string.Join(", ", State(c)));
	}

	// The plain values a component holds: its public fields and properties of simple types.
	static IEnumerable<string> State(Component c)
	{
		const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public;
		// Public instance fields, and readable properties that take no index parameters.
		foreach (MemberInfo m in c.GetType().GetMembers(flags).Where(m => m is FieldInfo || (m is PropertyInfo p && p.CanRead && p.GetIndexParameters().Length == 0)))
		{
			// Members declared on Component or Object themselves are left out.
			if (m.DeclaringType == typeof(Component) || m.DeclaringType == typeof(UnityEngine.Object)) continue;
			Type t = m is FieldInfo f ? f.FieldType : ((PropertyInfo)m).PropertyType;
			// Only primitives, enums, strings, Vector3 and Color pass; every other type is
			// skipped.
			if (!(t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(Vector3) || t == typeof(Color))) continue;
			object v = m is FieldInfo fi ? fi.GetValue(c) : ((PropertyInfo)m).GetValue(c);
			yield return m.Name + "=" + v;
		}
		// An Animator also lists its triggers, joined by "/".
		if (c is Animator a) yield return "triggers=" + string.Join("/", a.triggers);
	}

	static void Tree(Transform t, int depth)
	{
		GameObject g = t.gameObject;
		// Two spaces of indent per depth.
		string line = new string(' ', depth * 2) + g.name;
		Text text = g.GetComponent<Text>();
		if (text != null && text.enabled && text.text.Length > 0) line += " \"" + text.text + "\"";
		Slider slider = g.GetComponent<Slider>();
		// "0.#" drops a zero fraction and keeps one decimal: a value of 3 out of 10 prints "[3 of
		// 10]", and 2.5 prints "2.5".
		if (slider != null) line += " [" + slider.value.ToString("0.#", CultureInfo.InvariantCulture) + " of " + slider.maxValue.ToString("0.#", CultureInfo.InvariantCulture) + "]";
		Button button = g.GetComponent<Button>();
		if (button != null && !button.interactable) line += " (off)";
		Console.WriteLine(line);
		// Uses activeSelf, since the roots were chosen active; an inactive child hides its whole
		// subtree.
		foreach (Transform child in t)
			if (child.gameObject.activeSelf) Tree(child, depth + 1);
	}
}
