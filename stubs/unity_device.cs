// Stand-in for the phone that the Unity engine runs on (UnityEngine): the screen, the gyroscope, the
// camera, sound, the browser and saved preferences. The start sets the device; what a person would
// hear or see is printed. Only the members that src/ and example/ call.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace UnityEngine
{
	public static class Screen
	{
		public static int width = 1080;
		public static int height = 1920;
	}

	public static class SystemInfo
	{
		public static bool supportsGyroscope = true;
	}

	public static class Input
	{
		public static Gyroscope gyro = new Gyroscope ();
	}

	public class Gyroscope
	{
		public bool enabled;
		Quaternion held = Quaternion.identity;

		/// <summary>
		/// How the phone is held. Read while the gyroscope is enabled; the start sets it.
		/// </summary>
		public Quaternion attitude
		{
			get { return enabled ? held : Quaternion.identity; }
			set { held = value; }
		}
	}

	public class Sprite : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Component
	{
		public AudioClip clip;

		public void Play ()
		{
			Console.WriteLine ("sound: " + clip.name);
		}

		public void Stop ()
		{
		}
	}

	public class Texture : Object
	{
	}

	/// <summary>
	/// The device camera: it plays, and shows nothing here.
	/// </summary>
	public class WebCamTexture : Texture
	{
		public bool isPlaying { get; private set; }

		public void Play ()
		{
			isPlaying = true;
		}

		public void Stop ()
		{
			isPlaying = false;
		}
	}

	public class Material
	{
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material ();
	}

	public static class Application
	{
		public static void OpenURL (string url)
		{
			Console.WriteLine ("open: " + url);
		}
	}

	/// <summary>
	/// Saved values, kept in the text file that the start names, one "key=value" a line, and
	/// written at each set. With no file they last as long as the run.
	/// </summary>
	public static class PlayerPrefs
	{
		static Dictionary<string, float> values = new Dictionary<string, float> ();
		static string file;

		public static void Open (string path)
		{
			values.Clear ();
			file = path;
			if (file != null && File.Exists (file))
			{
				foreach (string line in File.ReadAllLines (file))
				{
					string[] pair = line.Split ('=');
					values[pair[0]] = float.Parse (pair[1], CultureInfo.InvariantCulture);
				}
			}
		}

		public static bool HasKey (string key)
		{
			return values.ContainsKey (key);
		}

		public static float GetFloat (string key)
		{
			return values.TryGetValue (key, out float value) ? value : 0f;
		}

		public static void SetFloat (string key, float value)
		{
			values[key] = value;
			if (file != null)
			{
				List<string> lines = new List<string> ();
				foreach (KeyValuePair<string, float> pair in values)
				{
					lines.Add (pair.Key + "=" + pair.Value.ToString (CultureInfo.InvariantCulture));
				}
				File.WriteAllLines (file, lines);
			}
		}
	}
}
