using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The game's scene, built in code as the engine would load it: the camera and its scripts, the HUD
/// and the panels, the prefabs and the assets. Script fields are bound to the object or asset of the
/// same name, and each button to the script method that it calls.
/// </summary>
public class scene
{
	public readonly List<GameObject> roots = new List<GameObject> ();
	public readonly Dictionary<string, GameObject> objects = new Dictionary<string, GameObject> ();
	/// <summary>
	/// Each button's name, with the object whose script it calls and the method.
	/// </summary>
	public readonly Dictionary<string, (GameObject target, string method)> buttons = new Dictionary<string, (GameObject, string)> ();
	public readonly GameObject camera;
	public readonly GameObject pointer;

	/// <summary>
	/// The bird prefabs, cats[0..11], in the card's order.
	/// </summary>
	static readonly string[] birds = { "Bullfinch", "Eagle", "Starlings", "Owl", "Parrot", "Seagull", "Sparrow", "Woodpecker", "Stork", "Pigeon", "Crow", "Penguin" };

	public scene ()
	{
		camera = add ("Camera", null, typeof (camera_view1), typeof (reclam_controller), typeof (giroscope), typeof (intro), typeof (AudioSource));
		add ("background", camera, typeof (camera_view), typeof (Renderer));
		GameObject ball = add ("ball", camera, typeof (ball_script), typeof (AudioSource));
		add ("ray_effect", camera);

		GameObject hud = ui ("HUD", null);
		ui ("text_now", hud, typeof (Text));
		ui ("text_pokeball", hud, typeof (Text));
		ui ("radar_line", hud);
		pointer = ui ("targetpoint_on_radar", hud);
		ui ("button_menu", hud);
		ui ("button_ball_active", hud);
		ui ("button_ball_deactive", hud);

		GameObject card = ui ("panel_cat_description", null);
		ui ("image_cat", card, typeof (Image));
		ui ("text_cat_name", card, typeof (Text));
		ui ("text_cat_description", card, typeof (Text));
		ui ("text_check_collection", card, typeof (Text));
		ui ("button_ok", card);

		GameObject menu = ui ("panel_menu_collection", null);
		ui ("text_coins", menu, typeof (Text));
		ui ("button_back", menu);
		ui ("button_video_ads", menu);
		ui ("button_private_policy", menu);
		foreach (string layout in new[] { "ph", "pad" })
		{
			GameObject grid = ui (layout == "ph" ? "panel_center_iphone" : "panel_center_ipad", menu);
			for (int i = 1; i <= 12; i++)
			{
				ui ("button_cat" + i + "_" + layout, grid);
				ui ("no_cat" + i + "_" + layout, grid);
			}
		}
		GameObject description = ui ("panel_description", menu);
		ui ("img_cat_description", description, typeof (Image));
		ui ("text_name", description, typeof (Text));
		ui ("text_description", description, typeof (Text));
		ui ("button_description_close", description);

		GameObject rate = ui ("panel_please_rate", null);
		ui ("button_rate_yes", rate);
		ui ("button_rate_no", rate);
		ui ("button_start", ui ("panel_intro", null));

		// Prefabs wait under an inactive holder: only their copies are in play.
		GameObject prefabs = add ("prefabs", null);
		prefabs.SetActive (false);
		roots.Remove (prefabs);
		List<GameObject> cats = new List<GameObject> ();
		foreach (string bird in birds)
		{
			GameObject cat = add (bird, prefabs, typeof (cat_script));
			cat.tag = "cats";
			cats.Add (cat);
		}
		add ("explosion", prefabs, typeof (explosion));
		add ("radar_effect", prefabs);
		add ("pball", prefabs, typeof (pball_script));

		// Blank placeholders for the art and the sounds.
		Dictionary<string, Object> assets = new Dictionary<string, Object> ();
		for (int i = 1; i <= 12; i++)
		{
			assets["cat" + i.ToString ("00")] = new Sprite { name = "cat" + i.ToString ("00") };
		}
		foreach (string clip in new[] { "ping", "click", "boost", "error" })
		{
			assets[clip] = new AudioClip { name = clip };
		}

		foreach (GameObject obj in objects.Values)
		{
			foreach (MonoBehaviour script in obj.GetComponents<MonoBehaviour> ())
			{
				foreach (FieldInfo field in script.GetType ().GetFields (BindingFlags.Instance | BindingFlags.Public))
				{
					// ball_script.button_menu and giroscope.button_menu_off are the one button_menu.
					string name = field.Name == "button_menu_off" ? "button_menu" : field.Name;
					object value = null;
					if (field.FieldType == typeof (GameObject[]))
					{
						value = cats.ToArray ();
					}
					else if (objects.TryGetValue (name, out GameObject found))
					{
						value = field.FieldType == typeof (Text) ? found.GetComponent<Text> () : found;
					}
					else if (assets.TryGetValue (name, out Object asset))
					{
						value = asset;
					}
					if (value != null)
					{
						field.SetValue (script, value);
					}
				}
			}
		}

		Dictionary<string, string> calls = new Dictionary<string, string> { { "button_ball_active", "buttonballactive_" }, { "button_ball_deactive", "buttonballnoactive" } };
		foreach (string name in objects.Keys)
		{
			if (name.StartsWith ("button_"))
			{
				string method = calls.TryGetValue (name, out string call) ? call : name.EndsWith ("_ph") ? name[..^3] : name.EndsWith ("_pad") ? name[..^4] : name;
				foreach (GameObject target in new[] { camera, ball })
				{
					foreach (MonoBehaviour script in target.GetComponents<MonoBehaviour> ())
					{
						if (script.GetType ().GetMethod (method) != null)
						{
							buttons[name] = (target, method);
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// The objects in play that the scene did not hold at its start: birds, balls, explosions.
	/// </summary>
	public List<GameObject> in_play ()
	{
		return Engine.objects.FindAll (o => o.transform.parent == null && o.activeInHierarchy && !objects.ContainsValue (o));
	}

	GameObject add (string name, GameObject parent, params System.Type[] components)
	{
		GameObject obj = new GameObject (name);
		foreach (System.Type type in components)
		{
			obj.AddComponent (type);
		}
		if (parent == null)
		{
			roots.Add (obj);
		}
		else
		{
			obj.transform.parent = parent.transform;
		}
		objects[name] = obj;
		return obj;
	}

	GameObject ui (string name, GameObject parent, params System.Type[] components)
	{
		System.Type[] all = new System.Type[components.Length + 1];
		all[0] = typeof (RectTransform);
		components.CopyTo (all, 1);
		return add (name, parent, all);
	}
}
