/*
 * Reads commands from standard input until input ends or a line is "quit". For each it prints what
 * Run returns, or the exception's type and message, so a failing command does not end the session.
 * load, click and touch each run one frame after acting, and wait runs as many frames as its
 * seconds hold. kill and goto change objects without running a frame.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using ControlFreak2;
using ControlFreak2.Base;
using ControlFreak2.Internal;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Object = UnityEngine.Object;

/// <summary>
/// Plays the engine's part: registers the scenes, then runs one typed command a line (README),
/// 50 frames to a game second.
/// </summary>
public static class Host
{
	/// <summary>
	/// Frame length in game seconds. Engine.Frame multiplies it by Time.timeScale, so at timeScale
	/// 0 frames still run but game time stands still.
	/// </summary>
	const float Step = 0.02f;

	public static void Main()
	{
		Scenes.Register();
		string line;
		while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
		{
			try { Console.Write(Run(line)); }
			catch (Exception e) { Console.WriteLine(e.GetType().Name + ": " + e.Message); }
		}
	}

	/// <summary>Runs one command and returns what it prints.</summary>
	public static string Run(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		switch (words.FirstOrDefault())
		{
			case null:
				return "";
			// Each when guard needs the command's arguments. A command without them matches no
			// case and is reported as unknown, as is a bare "load".
			case "load" when words.Length > 1:
				// The optional third word is saved as SelectLevel before the load, so the new
				// scene's scripts read it. A non-number throws here and Main prints the error.
				if (words.Length > 2)
					PlayerPrefs.SetInt("SelectLevel", int.Parse(words[2]));
				// Kept so that PlayerSelection_Script loads this same scene again when the loading
				// panel is enabled.
				PlayerSelection_Script.loadedLevelName = words[1];
				Application.LoadLevel(words[1]);
				// LoadLevel only marks the scene as pending. This frame builds it at its end, and
				// no script in it wakes until the next frame.
				Engine.Frame(Step);
				return "";
			case "wait" when words.Length > 1:
				// The seconds become whole frames: wait 1.5 runs Math.Round(1.5 / 0.02) = 75
				// frames, and a wait under 0.01 s runs none.
				for (int i = (int)Math.Round(float.Parse(words[1], CultureInfo.InvariantCulture) / Step); i > 0; i--)
					Engine.Frame(Step);
				return "";
			case "click" when words.Length > 2:
				return Click(words[1], words[2], words.Skip(3).ToArray());
			case "touch" when words.Length > 1:
				return Touch(words[1]);
			case "kill":
				// Destroy takes the object out of the scene at once, so counts taken by tag drop
				// by one before any frame runs.
				var enemy = GameObject.FindGameObjectWithTag("Flesh");
				if (!enemy)
					return "no enemy left\n";
				Object.Destroy(enemy);
				return "";
			case "goto" when words.Length > 1:
				// A name is tried first, and a tag only when no active object has that name.
				var target = GameObject.Find(words[1]) ?? GameObject.FindGameObjectWithTag(words[1]);
				var player = GameObject.FindGameObjectWithTag("Player");
				if (!target || !player)
					return "no " + (target ? "player" : words[1]) + " here\n";
				player.transform.position = target.transform.position;
				return "";
			case "show":
				return Show();
		}
		return "unknown command: " + line + "\n";
	}

	/// <summary>As a button's OnClick: the button is selected, then METHOD runs on the active component that has it.</summary>
	static string Click(string name, string method, object[] args)
	{
		// Find sees only active objects, so a button on an inactive panel is reported missing. One
		// shrunk to zero scale is still found.
		var button = GameObject.Find(name);
		if (!button || !button.GetComponent<Button>())
			return "no button " + name + " here\n";
		if (!button.GetComponent<Button>().enabled)
			return name + " is disabled\n";
		// The first enabled behaviour on an active object wins if it has a public instance method
		// of that name taking as many parameters as there are extra words. The words are passed as
		// strings, so "click Pause BtnController Pause" calls BtnController("Pause").
		var target = Object.FindObjectsOfType<MonoBehaviour>()
			.Select(b => (b, m: b.GetType().GetMethod(method, BindingFlags.Public | BindingFlags.Instance)))
			.FirstOrDefault(t => t.m != null && t.m.GetParameters().Length == args.Length);
		if (target.m == null)
			return "nothing here has " + method + "\n";
		EventSystem.current.SetSelectedGameObject(button);
		// DoNotWrapExceptions lets an exception from the method reach Main with its own type
		// instead of TargetInvocationException.
		target.m.Invoke(target.b, BindingFlags.DoNotWrapExceptions, null, args, null);
		Engine.Frame(Step);
		return "";
	}

	/// <summary>A touch of one control, for one frame.</summary>
	static string Touch(string control)
	{
		var input = Object.FindObjectsOfType<InputControl>().FirstOrDefault();
		var joystick = Object.FindObjectsOfType<TouchJoystick>().FirstOrDefault();
		var trackPad = Object.FindObjectsOfType<TouchTrackPad>().FirstOrDefault();
		if (!input || !joystick || !trackPad)
			return "no touch controls here\n";
		Action<bool> press = control switch
		{
			"joystick" => on => joystick.joystickTouched = on,
			"trackpad" => on => trackPad.touched = on,
			"fire" => on => input.firePress = on,
			"wheel" => on => input.mouseWheel = on ? 1 : 0,
			"jump" => on => input.jumpPress = on,
			"zoom" => on => input.zoomPress = on,
			"grenade" => on => input.grenadeHold = on,
			_ => null,
		};
		if (press == null)
			return "no control " + control + "\n";
		// The control is on for exactly the one frame between these calls, so an Update reading it
		// sees a single press.
		press(true);
		Engine.Frame(Step);
		press(false);
		return "";
	}

	/// <summary>The screen: a line for each active object, with what its components show.</summary>
	static string Show()
	{
		var screen = new StringBuilder();
		foreach (var go in Object.FindObjectsOfType<GameObject>())
		{
			screen.Append($"{go.name} [{go.tag}] at {go.transform.position} scale {go.transform.localScale}");
			var facing = go.transform.rotation * Vector3.forward;
			if (!facing.Equals(Vector3.forward))
				screen.Append(" facing " + facing);
			foreach (var c in go.GetComponents<Component>())
				screen.Append(c switch
				{
					Text t => $" text \"{t.text}\" {t.color}",
					Button b => " button " + (b.enabled ? "on" : "off"),
					Image i => " image " + (i.enabled ? "on" : "off"),
					AudioSource a => " audio " + (a.enabled ? "on" : "off"),
					Animator a => " animator " + string.Join(",", a.bools.Select(p => p.Key + "=" + p.Value)),
					Animation a => " playing " + a.playing,
					SkinnedMeshRenderer r => " material " + r.material?.name,
					_ => "",
				});
			screen.AppendLine();
		}
		return screen.ToString();
	}
}
