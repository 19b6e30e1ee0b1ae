// Stand-in for the Unity engine's core (UnityEngine): objects, components, scripts, the transform
// hierarchy, time and the frame loop. Only the members that src/ and example/ call, with no drawing,
// physics or editor.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// A live copy of the original in the scene, named "name(Clone)": its components are new
		/// instances with their fields copied.
		/// </summary>
		public static GameObject Instantiate (GameObject original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = new GameObject (original.name + "(Clone)");
			copy.tag = original.tag;
			copy.SetActive (original.activeSelf);
			foreach (Component component in original.components)
			{
				if (!(component is Transform))
				{
					copy.components.Add (component.copy_to (copy));
				}
			}
			copy.transform.localPosition = position;
			copy.transform.localRotation = rotation;
			copy.transform.localScale = original.transform.localScale;
			return copy;
		}

		/// <summary>
		/// The object and its children are gone at the end of the frame.
		/// </summary>
		public static void Destroy (GameObject obj)
		{
			obj.destroyed = true;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T> () where T : class
		{
			return gameObject.GetComponent<T> ();
		}

		internal Component copy_to (GameObject owner)
		{
			Component copy = (Component) MemberwiseClone ();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class MonoBehaviour : Component
	{
		/// <summary>
		/// Calls the method by name after the given seconds of scaled time.
		/// </summary>
		public void Invoke (string method, float time)
		{
			Engine.invokes.Add (new Engine.invoke { script = this, method = method, time = time });
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> components = new List<Component> ();
		internal bool destroyed;
		bool active_self = true;

		public GameObject (string name)
		{
			this.name = name;
			AddComponent (typeof (Transform));
			Engine.objects.Add (this);
		}

		public bool activeSelf
		{
			get { return active_self; }
		}

		/// <summary>
		/// The object shows, and its scripts run, only while it and all its parents are active.
		/// </summary>
		public bool activeInHierarchy
		{
			get { return active_self && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public bool active
		{
			get { return activeSelf; }
			set { SetActive (value); }
		}

		public void SetActive (bool value)
		{
			active_self = value;
		}

		/// <summary>
		/// A Transform added here, such as a RectTransform, takes the place of the one the object had.
		/// </summary>
		public Component AddComponent (Type type)
		{
			Component component = (Component) Activator.CreateInstance (type);
			component.gameObject = this;
			if (component is Transform replacement)
			{
				components.Remove (transform);
				transform = replacement;
			}
			components.Add (component);
			return component;
		}

		public T GetComponent<T> () where T : class
		{
			T[] found = GetComponents<T> ();
			return found.Length > 0 ? found[0] : null;
		}

		public T[] GetComponents<T> () where T : class
		{
			List<T> found = new List<T> ();
			foreach (Component component in components)
			{
				if (component is T match)
				{
					found.Add (match);
				}
			}
			return found.ToArray ();
		}

		/// <summary>
		/// Calls the method of that name on every script of the object.
		/// </summary>
		public void SendMessage (string method)
		{
			foreach (MonoBehaviour script in GetComponents<MonoBehaviour> ())
			{
				Engine.call (script, method);
			}
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return Engine.objects.Find (o => o.tag == tag && o.activeInHierarchy);
		}
	}

	public class Transform : Component
	{
		public Vector3 localPosition;
		public Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3 (1f, 1f, 1f);
		Transform parent_transform;
		readonly List<Transform> children = new List<Transform> ();

		public Transform parent
		{
			get { return parent_transform; }
			set
			{
				parent_transform?.children.Remove (this);
				parent_transform = value;
				value?.children.Add (this);
			}
		}

		/// <summary>
		/// The rotation in the world: the parent's rotation times the local one.
		/// </summary>
		public Quaternion rotation
		{
			get { return parent == null ? localRotation : parent.rotation * localRotation; }
			set { localRotation = parent == null ? value : Quaternion.Inverse (parent.rotation) * value; }
		}

		public int childCount
		{
			get { return children.Count; }
		}

		public Transform GetChild (int index)
		{
			return children[index];
		}
	}

	public static class Time
	{
		/// <summary>
		/// The frame's time times timeScale.
		/// </summary>
		public static float deltaTime;
		public static float timeScale = 1f;
	}

	/// <summary>
	/// The engine's player loop, which the host runs: the scene's objects, the scripts that have
	/// started, and the pending Invokes.
	/// </summary>
	public static class Engine
	{
		internal class invoke
		{
			public MonoBehaviour script;
			public string method;
			public float time;
		}

		internal static List<GameObject> objects = new List<GameObject> ();
		internal static List<invoke> invokes = new List<invoke> ();
		static HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour> ();

		/// <summary>
		/// Starts the game afresh, as a new run of the player: an empty scene, normal time, and the
		/// static fields of every script back at their defaults.
		/// </summary>
		public static void Boot ()
		{
			objects.Clear ();
			invokes.Clear ();
			started.Clear ();
			Time.timeScale = 1f;
			foreach (Type type in typeof (MonoBehaviour).Assembly.GetTypes ())
			{
				if (type.IsSubclassOf (typeof (MonoBehaviour)))
				{
					foreach (FieldInfo field in type.GetFields (BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
					{
						if (!field.IsLiteral && !field.IsInitOnly)
						{
							field.SetValue (null, field.FieldType.IsValueType ? Activator.CreateInstance (field.FieldType) : null);
						}
					}
				}
			}
		}

		/// <summary>
		/// One frame: each script not yet started gets Start, then each running script gets Update,
		/// then due Invokes fire, then destroyed objects go, started scripts getting OnDestroy.
		/// </summary>
		public static void Frame (float seconds)
		{
			Time.deltaTime = seconds * Time.timeScale;
			List<MonoBehaviour> scripts = new List<MonoBehaviour> ();
			foreach (GameObject obj in objects)
			{
				scripts.AddRange (obj.GetComponents<MonoBehaviour> ());
			}
			foreach (MonoBehaviour script in scripts)
			{
				if (script.gameObject.activeInHierarchy && started.Add (script))
				{
					call (script, "Start");
				}
			}
			foreach (MonoBehaviour script in scripts)
			{
				if (script.gameObject.activeInHierarchy && started.Contains (script))
				{
					call (script, "Update");
				}
			}
			foreach (invoke due in invokes.ToArray ())
			{
				due.time -= Time.deltaTime;
				if (due.time <= 0f)
				{
					invokes.Remove (due);
					if (!gone (due.script.gameObject))
					{
						call (due.script, due.method);
					}
				}
			}
			foreach (GameObject obj in objects.FindAll (gone))
			{
				foreach (MonoBehaviour script in obj.GetComponents<MonoBehaviour> ())
				{
					if (started.Contains (script))
					{
						call (script, "OnDestroy");
					}
				}
				obj.destroyed = true;
				obj.transform.parent = null;
			}
			objects.RemoveAll (o => o.destroyed);
		}

		static bool gone (GameObject obj)
		{
			return obj.destroyed || (obj.transform.parent != null && gone (obj.transform.parent.gameObject));
		}

		/// <summary>
		/// Calls a script's method by name. An exception is logged, as the engine's console does,
		/// and the game goes on.
		/// </summary>
		internal static void call (MonoBehaviour script, string method)
		{
			MethodInfo found = script.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			try
			{
				found?.Invoke (script, null);
			}
			catch (TargetInvocationException e)
			{
				Console.WriteLine ("exception: " + e.InnerException.GetType ().Name + " in " + script.GetType ().Name + "." + method + ": " + e.InnerException.Message);
			}
		}
	}
}
