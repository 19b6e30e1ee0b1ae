/*
 * Runs a catch sequence against the object tagged "cats": each frame Update compares
 * giroscope.rotX and rotY with that object's rotation to set see_on_cat, spins this object and
 * picks which launch button to show. buttonballactive_ starts a launch. Update then counts
 * timetodeath down while aim holds, sets cat_script.mydeath, counts timetowait, spends a ball and
 * sets caught_cat. While caught_cat is set, time is frozen and a description panel is filled from
 * the PlayerPrefs "cat_find" value, until button_ok marks that entry and resumes play. The static
 * flags button_ball_press and caught_cat carry this state between frames and scripts.
 */
using UnityEngine;
using UnityEngine.UI;

public class ball_script : MonoBehaviour
{
	public GameObject maincamera;
	public GameObject currect_cat;
	/// <summary>
	/// Shown only from a launch until timetodeath runs out or the idle branch hides it.
	/// </summary>
	public GameObject ray_effect;
	public GameObject targetpoint_on_radar;
	public GameObject button_menu;

	public GameObject button_ball_deactive;
	public GameObject button_ball_active;
	/// <summary>
	/// Result of the aim test in Update, or forced true without gyro support. A launch keeps
	/// counting only while it holds, and clearing it cancels the launch.
	/// </summary>
	public bool see_on_cat;

	public GameObject panel_cat_description;
	public GameObject image_cat;
	public Text text_cat_name;
	public Text text_cat_description;
	public Text text_check_collection;
	public Sprite cat01;
	public Sprite cat02;
	public Sprite cat03;
	public Sprite cat04;
	public Sprite cat05;
	public Sprite cat06;
	public Sprite cat07;
	public Sprite cat08;
	public Sprite cat09;
	public Sprite cat10;
	public Sprite cat11;
	public Sprite cat12;

	public AudioClip boost;
	public AudioClip error;
	public AudioClip click;

	/// <summary>
	/// Degrees per second added to rotate_y: 30 while idle, 350 during a launch, 50 after a catch.
	/// The object only spins while giroscope.cat_active is false.
	/// </summary>
	private float spin_speed;
	private float rotate_y;
	/// <summary>
	/// Seconds of held aim left before cat_script.mydeath is set. It is reset to 3.5 at launch and
	/// on every idle frame, and it decreases only while button_ball_press and see_on_cat both hold.
	/// </summary>
	private float timetodeath;
	/// <summary>
	/// Seconds from the expiry of timetodeath to the end of the catch, 1.5 by default. It counts
	/// only while timewait is true.
	/// </summary>
	private float timetowait;
	/// <summary>
	/// Entry number read from PlayerPrefs "cat_find" and compared with the whole numbers 1 to 12.
	/// It stays 0 until that key exists, and any unmatched value leaves the panel and the
	/// collection keys untouched.
	/// </summary>
	private float cat_nomber;

	public static bool button_ball_press;
	private bool timewait;
	/// <summary>
	/// While true, Update freezes time and refreshes the description panel every frame; button_ok
	/// clears it.
	/// </summary>
	public static bool caught_cat;

	/// <summary>
	/// Limits how often the idle state stops the AudioSource. It is decremented only while
	/// non-negative, so it settles just below zero rather than running further down.
	/// </summary>
	private float time_out_nosound;
	private bool time_pause_sound;

	void Start () 
	{
		spin_speed = 30f;
		time_out_nosound = 0f;

		// Static fields keep their values across scene loads, so these are cleared here instead of
		// relying on defaults.
		button_ball_press = false;
		caught_cat = false;

		ray_effect.active = false;
		targetpoint_on_radar.SetActive (false);

		panel_cat_description.SetActive (false);

		button_ball_deactive.SetActive (false);
		button_ball_active.SetActive (false);

	}

	void Update () 
	{
		if (time_out_nosound >= 0)
		{
			time_out_nosound -= Time.deltaTime;
		}
		// Stops the AudioSource when armed and the countdown is at or under 0.1, then raises the
		// countdown by 2. Example: at -0.01 it becomes 1.99, so the next stop can come only about
		// 1.89 seconds later. A launch disarms it so the boost clip plays.
		if (time_pause_sound & time_out_nosound <= 0.1f)
		{
			time_out_nosound = 2f + time_out_nosound;
			gameObject.GetComponent<AudioSource>().Stop ();
			time_pause_sound = false;
		}

		// see_on_cat here still holds the previous frame's value, since the aim test runs further
		// down. Losing aim drops the launch, and the idle branch then resets both timers.
		if (button_ball_press)
		{
			if (see_on_cat) 
			{
				timetodeath -= Time.deltaTime;
			}
			else
			{
				button_ball_press = false;
			}

		}

		if (timewait) 
		{
			timetowait -= Time.deltaTime;
		}

		// Holds on every frame from expiry until the catch completes, so mydeath is set repeatedly
		// and timetowait starts counting on the following frame.
		if (timetodeath <= 0f & button_ball_press) 
		{
			cat_script.mydeath = true;

			targetpoint_on_radar.SetActive (false);
			ray_effect.active = false;

			timewait = true;

		}

		// Example: 3.5 s of held aim plus the 1.5 s wait puts the catch about 5 s after launch.
		// Setting giroscope.cat_active stops the aim and spin branch below, and caught_cat makes
		// the panel block at the end run this same frame.
		if (timetodeath <= 0f & timetowait <= 0f & button_ball_press & timewait) 
		{
			giroscope.poketball--;
			PlayerPrefs.SetFloat ("poketballs", giroscope.poketball);
			giroscope.cat_active = true;

			spin_speed = 50f;
			// Only the transform is zeroed. rotate_y keeps its accumulated angle, so the next spin
			// resumes from it.
			transform.localRotation = Quaternion.Euler (0f, 0f, 0f);

			button_ball_press = false;
			timewait = false;
			caught_cat = true;
		}

		// Of the branches below, only the one for giroscope.cat_active tests intro.start_intro
		// again.
		if (intro.start_intro) 
		{
			button_ball_deactive.SetActive (false);
			button_ball_active.SetActive (false);
		}

		if (giroscope.cat_active) 
		{
			// button_ball_deactive is shown only outside the collection menu, while no catch is on
			// display and outside the intro. Otherwise the buttons keep their last state.
			if (giroscope.cat_active & !giroscope.menu_collection & !caught_cat & !intro.start_intro)
			{
				button_ball_deactive.SetActive (true);
				button_ball_active.SetActive (false);
			}
		}
		else 
		{
			if (camera_view1.gyro_support) 
			{
				// Without an object tagged "cats", as while the caught bird explodes, the rest of
				// this frame is skipped. If several exist, any one may be returned.
				currect_cat = GameObject.FindGameObjectWithTag ("cats");
				if (currect_cat == null)
				{
					return;
				}

				Vector3 eulerAngles = currect_cat.transform.rotation.eulerAngles;
				float cat_pitch = eulerAngles.x;
				float cat_yaw = eulerAngles.y;
				// Aim window: rotY within 8 degrees either side of the target's yaw, and rotX from
				// 3 to 25 degrees above its pitch, with pitch at most 60. Example: yaw 100 and
				// pitch 10 accept rotY 92 to 108 and rotX 13 to 35.
				if (giroscope.rotY <= cat_yaw + 8 & giroscope.rotY >= cat_yaw - 8 & giroscope.rotX <= cat_pitch + 25 & giroscope.rotX >= cat_pitch + 3 & cat_pitch <= 60) 
				{
					see_on_cat = true;
				} 
				else 
				{
					see_on_cat = false;
				}

				targetpoint_on_radar.SetActive (true);
				// The marker turns by the yaw difference with its sign flipped: rotY 120 against
				// yaw 100 gives a y angle of -20.
				targetpoint_on_radar.transform.localRotation= Quaternion.Euler (90 ,(giroscope.rotY-cat_yaw)*-1, 0); 
			}
			else 
			{
				// Without gyro support, aim is always treated as on target and the marker gets a
				// fixed rotation.
				see_on_cat = true;
				targetpoint_on_radar.SetActive (true);
				targetpoint_on_radar.transform.localRotation= Quaternion.Euler (90 ,0, 0); 
			}

			rotate_y += spin_speed * Time.deltaTime;
			transform.rotation = Quaternion.Euler (0.0f, rotate_y, 0.0f);

			// Three states: during a launch both buttons are hidden; on target outside the
			// collection menu, button_ball_active is offered; anything else is idle.
			if (button_ball_press) 
			{
				button_ball_deactive.SetActive (false);
				button_ball_active.SetActive (false);
			} 
			else if (see_on_cat & !giroscope.menu_collection) 
			{
				button_ball_deactive.SetActive (false);
				button_ball_active.SetActive (true);
			}
			else 
			{
				// Idle restores the menu, hides the ray and resets the speed and both timers, so
				// the next launch starts from full values.
				button_menu.SetActive (true);
				ray_effect.active = false;

				spin_speed = 30f;
				timetodeath = 3.5f;
				timetowait = 1.5f;

				// Armed on every idle frame, so while idle the sound countdown above stops the
				// AudioSource about every 2 seconds.
				time_pause_sound = true;

				button_ball_deactive.SetActive (true);
				button_ball_active.SetActive (false);
			}
		}	

		if (caught_cat) 
		{
			// A timeScale of 0 makes Time.deltaTime 0, so every countdown and the spin stop, while
			// Update itself keeps running.
			Time.timeScale = 0f;
			button_menu.SetActive (false);
			panel_cat_description.SetActive (true);

			// When the key is missing, cat_nomber keeps its previous value, 0 at first, which
			// matches none of the entries below.
			if (PlayerPrefs.HasKey ("cat_find")) 
			{
				cat_nomber = PlayerPrefs.GetFloat ("cat_find");
			}
				
			// All twelve entry blocks follow one pattern. Each sets the sprite, name and
			// description, then sizes by giroscope.ratio_phone (a 400 px image and larger fonts
			// when true, 300 px otherwise), then a collection line chosen by whether that entry's
			// cat_save key exists.
			if (cat_nomber == 1f) 
			{
				image_cat.GetComponent<Image>().sprite = cat01;
				text_cat_name.text = "Bullfinch";
				text_cat_description.text = "Bullfinch elegant looks - he is always in the red color. Always hanging out in the company of colleagues, if anyone from the pack caught in a trap, and the rest to the rescue. Perfectly it feels cold.";
				if (giroscope.ratio_phone) 
				{
					image_cat.GetComponent<RectTransform> ().sizeDelta = new Vector2 (400, 400);
					text_cat_name.fontSize = 40;
					text_cat_description.fontSize = 32;
					text_check_collection.fontSize = 32;
				}
				else 
				{
					image_cat.GetComponent<RectTransform> ().sizeDelta = new Vector2 (300, 300);
					text_cat_name.fontSize = 32;
					text_cat_description.fontSize = 28;
					text_check_collection.fontSize = 28;
				}
				// Only the key's presence is tested here. button_ok writes it, and its stored
				// value is never read.
				if (PlayerPrefs.HasKey ("cat_save_01")) 
				{
					text_check_collection.text = "It is already in the collection";
				} 
				else 
				{
					text_check_collection.text = "Add to the collection";
				}
			}

			if (cat_nomber == 2f) 
			{
				image_cat.GetComponent<Image>().sprite = cat02;
				text_cat_name.text = "Eagle";
				text_cat_description.text = "Eagle - a majestic royal bird. It occurs in the steppe regions. In flight, it is capable of a sustained hovering in the air. The main prey of him are ground squirrels, hamsters, mice, what is of great benefit.";
				if (giroscope.ratio_phone) 
				{
					image_cat.GetComponent<RectTransform> ().sizeDelta = new Vector2 (400, 400);
					text_cat_name.fontSize = 40;
					text_cat_description.fontSize = 32;
					text_check_collection.fontSize = 32;
				}
				else 
				{
					image_cat.GetComponent<RectTransform> ().sizeDelta = new Vector2 (300, 300);
					text_cat_name.fontSize = 32;
					text_cat_description.fontSize = 28;
					text_check_collection.fontSize = 28;
				}
				if (PlayerPrefs.HasKey ("cat_save_02")) 
				{
					text_check_collection.text = "It is already in the collection";
				} 
				else 
				{
					text_check_collection.text = "Add to the collection";
				}
			}

			if (cat_nomber == 3f) 
			{
				image_cat.GetComponent<Image>().sprite = cat03;
				text_cat_name.text = "Starlings";
				text_cat_description.text = "As soon as spring, starlings arrive and begin to do without pity hollows in trees. Some people even make it a little house - bird houses, to save the forest from destruction.";
				if (giroscope.ratio_phone) 
				{
					image_cat.GetComponent<RectTransform> ().sizeDelta = new Vector2 (400, 400);
					text_cat_name.fontSize = 40;
					text_cat_description.fontSize = 32;
					text_check_collection.fontSize = 32;
				}
				else 
				{
					image_cat.GetComponent<RectTransform> ().sizeDelta = new Vector2 (300, 300);
					text_cat_name.fontSize = 32;
					text_cat_description.fontSize = 28;
					text_check_collection.fontSize = 28;
				}
				if (PlayerPrefs.HasKey ("cat_save_03")) 
				{
					text_check_collection.text = "It is already in the collection";
				} 
				else 
				{
					text_check_collection.text = "Add to the collection";
				}
			}

			if (cat_nomber == 4f) 
			{
				image_cat.GetComponent<Image>().sprite = cat04;
				text_cat_name.text = "Owl";
				text_cat_description.text = "Owl - nocturnal bird of prey. Her body is perfectly adapted to night hunting small birds and rodents. The eyes of birds are large and round, but during the day the owl sees the bad, and so before sunset hiding in the hollows of trees and old buildings.";
				if (giroscope.ratio_phone) 
				{
					image_cat.GetComponent<RectTransform> ().sizeDelta = new Vector2 (400, 400);
					text_cat_name.fontSize = 40;
					text_cat_description.fontSize = 32;
					text_check_collection.fontSize = 32;
				}
				else 
				{
					image_cat.GetComponent<RectTransform> ().sizeDelta = new Vector2 (300, 300);
					text_cat_name.fontSize = 32;
					text_cat_description.fontSize = 28;
					text_check_collection.fontSize = 28;
				}
				if (PlayerPrefs.HasKey ("cat_save_04")) 
				{
					text_check_collection.text = "It is already in the collection";
				} 
				else 
				{
					text_check_collection.text = "Add to the collection";
				}
			}

			if (cat_nomber == 5f) 
			{
				image_cat.GetComponent<Image>().sprite = cat05;
				text_cat_name.text = "Parrot";
				text_cat_description.text = "Parrots are very funny birds. They, like dogs, can rejoice and grieve, grieve, play, have fun and use cunning and able to talk. These qualities attracted people in parrots.";
				if (giroscope.ratio_phone) 
				{
					image_cat.GetComponent<RectTransform> ().sizeDelta = new Vector2 (400, 400);
					text_cat_name.fontSize = 40;
					text_cat_description.fontSize = 32;
					text_check_collection.fontSize = 32;
				}
				else 
				{
					image_cat.GetComponent<RectTransform> ().sizeDelta = new Vector2 (300, 300);
					text_cat_name.fontSize = 32;
					text_cat_description.fontSize = 28;
					text_check_collection.fontSize = 28;
				}
				if (PlayerPrefs.HasKey ("cat_save_05")) 
				{
					text_check_collection.text = "It is already in the collection";
				} 
				else 
				{
					text_check_collection.text = "Add to the collection";
				}
			}

			if (cat_nomber == 6f) 
			{
				image_cat.GetComponent<Image>().sprite = cat06;
				text_cat_name.text = "Seagull";
				text_cat_description.text = "Very greedy and not very smart bird. Start screaming wildly at the sight of food. Main habitats near water, there is a seagull small fish and insects. Also seagulls love to feast on landfills.";
				if (giroscope.ratio_phone) 
				{
					image_cat.GetComponent<RectTransform> ().sizeDelta = new Vector2 (400, 400);
					text_cat_name.fontSize = 40;
					text_cat_description.fontSize = 32;
					text_check_collection.fontSize = 32;
				}
				else 
				{
					image_cat.GetComponent<RectTransform> ().sizeDelta = new Vector2 (300, 300);
					text_cat_name.fontSize = 32;
					text_cat_description.fontSize = 28;
					text_check_collection.fontSize = 28;
				}
				if (PlayerPrefs.HasKey ("cat_save_06")) 
				{
					text_check_collection.text = "It is already in the collection";
				} 
				else 
				{
					text_check_collection.text = "Add to the collection";
				}
			}

			if (cat_nomber == 7f) 
			{
				image_cat.GetComponent<Image>().sprite = cat07;
				text_cat_name.text = "Sparrow";
				text_cat_description.text = "Noisy birds, funny, smart and cocky, fly in flocks and chirping loudly. They love to take sand baths. The main enemies of sparrows - it's cats and hawks.";
				if (giroscope.ratio_phone) 
				{
					image_cat.GetComponent<RectTransform> ().sizeDelta = new Vector2 (400, 400);
					text_cat_name.fontSize = 40;
					text_cat_description.fontSize = 32;
					text_check_collection.fontSize = 32;
				}
				else 
				{
					image_cat.GetComponent<RectTransform> ().sizeDelta = new Vector2 (300, 300);
					text_cat_name.fontSize = 32;
					text_cat_description.fontSize = 28;
					text_check_collection.fontSize = 28;
				}
				if (PlayerPrefs.HasKey ("cat_save_07")) 
				{
					text_check_collection.text = "It is already in the collection";
				} 
				else 
				{
					text_check_collection.text = "Add to the collection";
				}
			}

			if (cat_nomber == 8f) 
			{
				image_cat.GetComponent<Image>().sprite = cat08;
				text_cat_name.text = "Woodpecker";
				text_cat_description.text = "Woodpecker - famous drummer forests. He spotted only in his head bright red feathers. Woodpecker called orderly forest as free diseased trees from pests.";
				if (giroscope.ratio_phone) 
				{
					image_cat.GetComponent<RectTransform> ().sizeDelta = new Vector2 (400, 400);
					text_cat_name.fontSize = 40;
					text_cat_description.fontSize = 32;
					text_check_collection.fontSize = 32;
				}
				else 
				{
					image_cat.GetComponent<RectTransform> ().sizeDelta = new Vector2 (300, 300);
					text_cat_name.fontSize = 32;
					text_cat_description.fontSize = 28;
					text_check_collection.fontSize = 28;
				}
				if (PlayerPrefs.HasKey ("cat_save_08")) 
				{
					text_check_collection.text = "It is already in the collection";
				} 
				else 
				{
					text_check_collection.text = "Add to the collection";
				}
			}

			if (cat_nomber == 9f) 
			{
				image_cat.GetComponent<Image>().sprite = cat09;
				text_cat_name.text = "Stork";
				text_cat_description.text = "Stork - a large wading bird, height up to one meter. Maybe a lot of hours to stand on one leg. It feeds on snakes, lizards, mice, moles and frogs. Stork does not brings children, it's just a fairy tale.";
				if (giroscope.ratio_phone) 
				{
					image_cat.GetComponent<RectTransform> ().sizeDelta = new Vector2 (400, 400);
					text_cat_name.fontSize = 40;
					text_cat_description.fontSize = 32;
					text_check_collection.fontSize = 32;
				}
				else 
				{
					image_cat.GetComponent<RectTransform> ().sizeDelta = new Vector2 (300, 300);
					text_cat_name.fontSize = 32;
					text_cat_description.fontSize = 28;
					text_check_collection.fontSize = 28;
				}
				if (PlayerPrefs.HasKey ("cat_save_09")) 
				{
					text_check_collection.text = "It is already in the collection";
				}
				else 
				{
					text_check_collection.text = "Add to the collection";
				}
			}

			if (cat_nomber == 10f) 
			{
				image_cat.GetComponent<Image>().sprite = cat10;
				text_cat_name.text = "Pigeon";
				text_cat_description.text = "Pigeons live all over the world, but they are especially chosen large cities. Some of them delight the newlyweds on their wedding day, but a lot of hanging around lazily in the yards and parks in search of food.";
				if (giroscope.ratio_phone) 
				{
					image_cat.GetComponent<RectTransform> ().sizeDelta = new Vector2 (400, 400);
					text_cat_name.fontSize = 40;
					text_cat_description.fontSize = 32;
					text_check_collection.fontSize = 32;
				}
				else 
				{
					image_cat.GetComponent<RectTransform> ().sizeDelta = new Vector2 (300, 300);
					text_cat_name.fontSize = 32;
					text_cat_description.fontSize = 28;
					text_check_collection.fontSize = 28;
				}
				if (PlayerPrefs.HasKey ("cat_save_10")) 
				{
					text_check_collection.text = "It is already in the collection";
				} 
				else 
				{
					text_check_collection.text = "Add to the collection";
				}
			}

			if (cat_nomber == 11f) 
			{
				image_cat.GetComponent<Image>().sprite = cat11;
				text_cat_name.text = "Crow";
				text_cat_description.text = "Endowed with great intelligence and cunning. The air is able to perform aerobatics. Sometimes crows specifically tease dogs and cats (assembled group, pecking the animal by the tail at a time). They like to ride on the slopes of roofs, domes of churches, like a roller coaster.";
				if (giroscope.ratio_phone) 
				{
					image_cat.GetComponent<RectTransform> ().sizeDelta = new Vector2 (400, 400);
					text_cat_name.fontSize = 40;
					text_cat_description.fontSize = 32;
					text_check_collection.fontSize = 32;
				}
				else 
				{
					image_cat.GetComponent<RectTransform> ().sizeDelta = new Vector2 (300, 300);
					text_cat_name.fontSize = 32;
					text_cat_description.fontSize = 28;
					text_check_collection.fontSize = 28;
				}
				if (PlayerPrefs.HasKey ("cat_save_11")) 
				{
					text_check_collection.text = "It is already in the collection";
				} 
				else 
				{
					text_check_collection.text = "Add to the collection";
				}
			}

			// Entry 12 is the last; a value above 12 or between whole numbers reaches none of
			// these blocks.
			if (cat_nomber == 12f) 
			{
				image_cat.GetComponent<Image>().sprite = cat12;
				text_cat_name.text = "Penguin";
				text_cat_description.text = "Penguin - it's a bird, it is not able to either fly or run, but perfectly adapted to aquatic life. In swimming it is not at all inferior to the fish, which also feeds on. The main enemy of penguins are the leopard seal. He is able to swallow the whole penguin.";
				if (giroscope.ratio_phone) 
				{
					image_cat.GetComponent<RectTransform> ().sizeDelta = new Vector2 (400, 400);
					text_cat_name.fontSize = 40;
					text_cat_description.fontSize = 32;
					text_check_collection.fontSize = 32;
				}
				else 
				{
					image_cat.GetComponent<RectTransform> ().sizeDelta = new Vector2 (300, 300);
					text_cat_name.fontSize = 32;
					text_cat_description.fontSize = 28;
					text_check_collection.fontSize = 28;
				}
				if (PlayerPrefs.HasKey ("cat_save_12")) 
				{
					text_check_collection.text = "It is already in the collection";
				} 
				else 
				{
					text_check_collection.text = "Add to the collection";
				}
			}
		}
	}

	/// <summary>
	/// Plays the error clip on this object's AudioSource. Play restarts the source even if another
	/// clip was playing.
	/// </summary>
	public void buttonballnoactive()
	{
		gameObject.GetComponent<AudioSource>().clip = error;
		gameObject.GetComponent<AudioSource>().Play();
	}

	/// <summary>
	/// This handles the launch. The ball count is saved here, and again when the catch spends a
	/// ball.
	/// </summary>
	public void buttonballactive_()
	{
		button_menu.SetActive (false);
		ray_effect.active = true;

		PlayerPrefs.SetFloat ("poketballs", giroscope.poketball);

		// Timers start full: 3.5 s of held aim before mydeath, then 1.5 s of waiting. 350 degrees
		// per second is the launch spin.
		spin_speed = 350f;
		timetodeath = 3.5f;
		timetowait = 1.5f;

		// Update drops this flag on the first frame that see_on_cat reads false, cancelling the
		// launch.
		button_ball_press = true;

		// Disarms the idle sound stop so the boost clip is not cut. The idle branch arms it again
		// once aim is lost.
		time_pause_sound = false;
		gameObject.GetComponent<AudioSource>().clip = boost;
		gameObject.GetComponent<AudioSource>().Play();

		button_ball_active.SetActive (false);
	}

	public void button_ok()
	{
		gameObject.GetComponent<AudioSource>().clip = click;
		gameObject.GetComponent<AudioSource>().Play();

		// Writes the marker key for the shown entry only; a cat_nomber outside 1 to 12 writes
		// nothing.
		if (cat_nomber == 1f) 
		{
			PlayerPrefs.SetFloat ("cat_save_01",1f);
		}
		if (cat_nomber == 2f) 
		{
			PlayerPrefs.SetFloat ("cat_save_02",1f);
		}
		if (cat_nomber == 3f) 
		{
			PlayerPrefs.SetFloat ("cat_save_03",1f);
		}
		if (cat_nomber == 4f) 
		{
			PlayerPrefs.SetFloat ("cat_save_04",1f);
		}
		if (cat_nomber == 5f) 
		{
			PlayerPrefs.SetFloat ("cat_save_05",1f);
		}
		if (cat_nomber == 6f) 
		{
			PlayerPrefs.SetFloat ("cat_save_06",1f);
		}
		if (cat_nomber == 7f) 
		{
			PlayerPrefs.SetFloat ("cat_save_07",1f);
		}
		if (cat_nomber == 8f) 
		{
			PlayerPrefs.SetFloat ("cat_save_08",1f);
		}
		if (cat_nomber == 9f) 
		{
			PlayerPrefs.SetFloat ("cat_save_09",1f);
		}
		if (cat_nomber == 10f) 
		{
			PlayerPrefs.SetFloat ("cat_save_10",1f);
		}
		if (cat_nomber == 11f) 
		{
			PlayerPrefs.SetFloat ("cat_save_11",1f);
		}
		if (cat_nomber == 12f) 
		{
			PlayerPrefs.SetFloat ("cat_save_12",1f);
		}

		// Clearing caught_cat ends the panel refresh, and restoring timeScale lets the countdowns
		// and the spin run again. giroscope.cat_active stays true, so the aim branch in Update
		// stays off while it remains so.
		caught_cat = false;
		Time.timeScale = 1f;
		button_menu.SetActive (true);
		panel_cat_description.SetActive (false);

		giroscope.nashel = false;

		reclam_controller.reclam_on = true;
	}
}
