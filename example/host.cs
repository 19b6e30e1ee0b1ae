/*
 * Runs the game from the console. Main sets up the device (gyroscope, a 1080×1920 screen, a random
 * seed) and applies the arguments over those defaults. It then opens the saved preferences and
 * builds the host, which boots the engine and the scene, and runs one frame before printing the
 * first screen. Each non-blank input line is echoed with "> " and passed to command, which runs
 * frames, presses a button, taps an object, turns the phone or resizes the screen. A successful
 * command then prints the screen; a failed one prints only its error.
 */
using System;
using System.Globalization;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The start, which does the engine's host part: it sets up the device, builds the scene, runs
/// frames of 1/30 s, carries out the typed commands and prints what the screen shows after each.
/// </summary>
public class host
{
	/// <summary>
	/// show turns the frame count into seconds by dividing by 30, so it has to change along with
	/// this value. For example, "wait 2.5" runs round(2.5 / 0.0333) = 75 frames.
	/// </summary>
	const float frame_time = 1f / 30f;
	/// <summary>
	/// Used only in the error text of command's default case.
	/// </summary>
	const string commands = "wait S, press NAME, tap NAME, turn PITCH YAW, screen W H";
	readonly scene world;
	/// <summary>
	/// Counts every frame run since the start; show prints it as seconds.
	/// </summary>
	int frames;

	host ()
	{
		// Boot must come before the scene is built: each new GameObject adds itself to
		// Engine.objects, and Boot clears that list, so booting later would drop the scene.
		Engine.Boot ();
		world = new scene ();
	}

	public static void Main (string[] args)
	{
		SystemInfo.supportsGyroscope = true;
		Input.gyro = new Gyroscope ();
		Screen.width = 1080;
		Screen.height = 1920;
		// Without --seed, each run draws differently; a later --seed replaces this state.
		UnityEngine.Random.InitState (Environment.TickCount);
		string prefs = null;
		// --prefs and --seed consume the next argument. Any other word, a flag with no value, or a
		// seed that isn't an integer prints usage and ends without running.
		for (int i = 0; i < args.Length; i++)
		{
			if (args[i] == "--no-gyro")
			{
				SystemInfo.supportsGyroscope = false;
			}
			else if (args[i] == "--prefs" && i + 1 < args.Length)
			{
				prefs = args[++i];
			}
			else if (args[i] == "--seed" && i + 1 < args.Length && int.TryParse (args[i + 1], out int seed))
			{
				UnityEngine.Random.InitState (seed);
				i++;
			}
			else
			{
				Console.WriteLine ("usage: example [--no-gyro] [--prefs FILE] [--seed N]");
				return;
			}
		}
		// With a null path, the values live only in memory. Prefs are opened before the first
		// frame starts any script.
		PlayerPrefs.Open (prefs);

		host game = new host ();
		// One frame gives every active script its Start and one Update, so the first printout
		// shows a started scene.
		game.run (1);
		game.show ();
		string line;
		// End of input makes ReadLine return null, which ends the loop; ?. keeps Trim from failing
		// on that null.
		while ((line = Console.ReadLine ()?.Trim ()) != null)
		{
			if (line != "")
			{
				Console.WriteLine ("> " + line);
				game.command (line);
			}
		}
	}

	void command (string line)
	{
		// Main passes only non-blank trimmed lines, so words[0] always exists. numbers[0] is left
		// unused.
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		float[] numbers = new float[words.Length];
		bool numeric = true;
		for (int i = 1; i < words.Length; i++)
		{
			// numeric is true only if every argument parses in the invariant culture. "turn 10
			// 100" gives numbers {0, 10, 100}; "turn 10 1,5" fails and falls to default.
			numeric &= float.TryParse (words[i], NumberStyles.Float, CultureInfo.InvariantCulture, out numbers[i]);
		}
		string error = null;
		switch (words[0])
		{
			case "wait" when words.Length == 2 && numeric:
				// Math.Round(3.6 / (1/30)) = 108 frames. A negative or tiny wait runs no frames
				// but still prints the screen.
				run ((int) Math.Round (numbers[1] / frame_time));
				break;
			case "press" when words.Length == 2:
				error = press (words[1]);
				break;
			case "tap" when words.Length == 2:
				error = tap (words[1]);
				break;
			case "turn" when words.Length == 3 && numeric:
				// The camera follows this only while the gyroscope is enabled; otherwise attitude
				// reads as identity.
				Input.gyro.attitude = Quaternion.Euler (numbers[1], numbers[2], 0f);
				run (1);
				break;
			case "screen" when words.Length == 3 && numeric:
				// The casts truncate any fraction.
				Screen.width = (int) numbers[1];
				Screen.height = (int) numbers[2];
				run (1);
				break;
			default:
				error = "can't do \"" + line + "\": the commands are " + commands;
				break;
		}
		if (error == null)
		{
			show ();
		}
		else
		{
			Console.WriteLine (error);
		}
	}

	string press (string name)
	{
		// A button needs both a scene object and a method on a camera or ball script to be in the
		// map.
		if (!world.buttons.TryGetValue (name, out var button))
		{
			return "there is no button " + name;
		}
		// A button under an inactive panel is refused and no frame runs.
		if (!world.objects[name].activeInHierarchy)
		{
			return name + " isn't shown, so it can't be pressed";
		}
		// SendMessage calls the method on every script of the target, and the frame that follows
		// lets Updates react.
		button.target.SendMessage (button.method);
		run (1);
		return null;
	}

	string tap (string name)
	{
		// in_play holds only spawned root objects. Copies are named "name(Clone)", so "tap pball"
		// finds "pball(Clone)". Only the first match is tapped.
		foreach (GameObject obj in world.in_play ())
		{
			if (obj.name == name || obj.name == name + "(Clone)")
			{
				obj.SendMessage ("OnMouseDown");
				run (1);
				return null;
			}
		}
		return "there is nothing named " + name + " to tap";
	}

	void run (int count)
	{
		for (int i = 0; i < count; i++)
		{
			Engine.Frame (frame_time);
			frames++;
		}
	}

	/// <summary>
	/// Prints the time, the visible UI with its texts, sprites and turns, the camera's pitch and
	/// yaw, and each object in play with its pitch and yaw.
	/// </summary>
	void show ()
	{
		StringBuilder text = new StringBuilder ();
		// For example, 75 frames print as "-- 2.50 s".
		text.AppendLine ("-- " + (frames / 30f).ToString ("0.00", CultureInfo.InvariantCulture) + " s");
		// The prefabs holder is not among the roots, so prefabs never print.
		foreach (GameObject root in world.roots)
		{
			describe (root, "", text);
		}
		foreach (GameObject obj in world.in_play ())
		{
			text.AppendLine ("world: " + obj.name + facing (obj));
		}
		Console.Write (text);
	}

	void describe (GameObject obj, string indent, StringBuilder text)
	{
		// An inactive object hides its whole subtree.
		if (!obj.activeInHierarchy)
		{
			return;
		}
		string line = indent + obj.name;
		Text label = obj.GetComponent<Text> ();
		if (label != null)
		{
			line += " \"" + label.text + "\"";
		}
		Image image = obj.GetComponent<Image> ();
		if (image != null && image.sprite != null)
		{
			line += " sprite " + image.sprite.name;
		}
		// With no Renderer, ?. yields null and the pattern fails.
		if (obj.GetComponent<Renderer> ()?.material.mainTexture is WebCamTexture device_camera)
		{
			line += device_camera.isPlaying ? " device camera playing" : " device camera stopped";
		}
		Vector3 scale = obj.transform.localScale;
		// Scale prints only when it is not 1 1 1.
		if (scale.x != 1f || scale.y != 1f || scale.z != 1f)
		{
			line += " scale " + number (scale.x) + " " + number (scale.y) + " " + number (scale.z);
		}
		if (obj == world.camera)
		{
			line += facing (obj);
		}
		if (obj == world.pointer)
		{
			// The radar pointer shows only its local yaw.
			line += " turn " + angle (obj.transform.localRotation.eulerAngles.y);
		}
		text.AppendLine (line);

		// Visible children of one name, such as the radar's pings, go on one line with their count.
		Transform transform = obj.transform;
		// i advances by the length of each run of same-named siblings. Only adjacent siblings
		// group: three active "ping" children in a row print as "  ping x3".
		for (int i = 0; i < transform.childCount;)
		{
			GameObject child = transform.GetChild (i).gameObject;
			int same = 1;
			while (i + same < transform.childCount && transform.GetChild (i + same).gameObject.name == child.name)
			{
				same++;
			}
			if (same > 1 && child.activeInHierarchy)
			{
				text.AppendLine (indent + "  " + child.name + " x" + same);
			}
			else
			{
				describe (child, indent + "  ", text);
			}
			i += same;
		}
	}

	static string facing (GameObject obj)
	{
		// Uses the world rotation, so a child takes in its parents' turns.
		Vector3 angles = obj.transform.rotation.eulerAngles;
		return " pitch " + angle (angles.x) + ", yaw " + angle (angles.y);
	}

	/// <summary>
	/// An angle from -180 to 180, to a hundredth of a degree.
	/// </summary>
	static string angle (float degrees)
	{
		// eulerAngles gives 0..360, so 350 prints as -10 and 180 stays 180.
		return number (degrees > 180f ? degrees - 360f : degrees);
	}

	static string number (float value)
	{
		// Adding 0.0 turns -0 into 0, so a zero prints as "0", not "-0". Rounding to two places
		// makes 0.6799999 print as 0.68.
		return (Math.Round (value, 2) + 0.0).ToString (CultureInfo.InvariantCulture);
	}
}
