/*
 * Runs a bird-hunting loop driven by the attached object's orientation. Each frame it copies pitch
 * and yaw into the static rotX and rotY and decides whether the screen counts as tall. While
 * cat_active is set, it counts down two timers: timein until a bird appears, and time_wave until
 * the next radar ping. Each ping picks a distance band from the remaining timein, sets one status
 * flag and rolls s, which spawns a ball when it equals 7. When timein runs out and a ball is held,
 * a random prefab from cats appears and the countdown stops. The UI handlers only set flags that
 * the same Update reads on the next frame to draw the collection menu, the bird card or the rating
 * prompt.
 */
using UnityEngine;
using UnityEngine.UI;

public class giroscope : MonoBehaviour
{
    /// <summary>
    /// Ball count shown as "x N" in the HUD and the menu. Start loads it from "poketballs", or uses
    /// 3 when that key is absent; this class only reads it. At 1 or more a bird may appear, and at
    /// 1 or less the ping rolls favour a ball spawn.
    /// </summary>
    public static float poketball;
    /// <summary>
    /// Seconds left until a bird appears. Update lowers it only while cat_active is set, and its
    /// size picks which ping band fires.
    /// </summary>
    public static float timein;
    /// <summary>
    /// Seconds left until the next radar ping. It counts down together with timein and is pushed
    /// forward by each ping and by each bird spawn.
    /// </summary>
    float time_wave;
    /// <summary>
    /// Index into cats of the bird spawned last; Update overwrites it on each spawn.
    /// </summary>
    public int n;

    /// <summary>
    /// Rolled on each ping; a value of 7 spawns a ball on a later frame. It starts at 0, so no ball
    /// appears before the first ping.
    /// </summary>
    int s;
    /// <summary>
    /// Count of collection-menu openings, kept under "rate_newgame" so it carries over between
    /// sessions and gates the rating prompt.
    /// </summary>
    float rate_newgame;
    int random_recl;

    /// <summary>
    /// While true, the timers run and a bird can appear. Update clears it when a bird spawns, and
    /// only Start sets it true in this class.
    /// </summary>
    public static bool cat_active;
    /// <summary>
    /// True while the collection menu is open. Update then keeps Time.timeScale at 0 and redraws
    /// the menu every frame; button_back clears it.
    /// </summary>
    public static bool menu_collection;
    /// <summary>
    /// Lets the s == 7 check spawn a single ball. Update clears it after that spawn, and in this
    /// class only Start sets it again.
    /// </summary>
    public static bool poket_ball_spawn_active;
    /// <summary>
    /// daleko, sredne, blizko and nashel pick the status line Update writes. Each ping branch and
    /// the bird spawn set exactly one of them and clear the other three.
    /// </summary>
    bool daleko;
    bool sredne;
    bool blizko;
    /// <summary>
    /// When true, Update pauses time and shows panel_please_rate every frame, until button_rate_yes
    /// or button_rate_no clears it.
    /// </summary>
    bool rate_gp;
    public static bool nashel;

    /// <summary>
    /// Hidden while the collection menu is open and shown again by button_back.
    /// </summary>
    public GameObject button_menu_off;

    /// <summary>
    /// radar_effect is instantiated on every ping and attached under radar_line at a fixed local
    /// offset.
    /// </summary>
    public GameObject radar_effect;
    public GameObject radar_line;

    public GameObject pball;

    /// <summary>
    /// The prefab picked from cats for the current spawn.
    /// </summary>
    GameObject currect_cat;
    /// <summary>
    /// Bird prefabs. Their order must match the numbering used by "cat_find" and by the cards,
    /// where index i is bird i + 1.
    /// </summary>
    public GameObject[] cats;

    public AudioClip ping;
    public AudioClip click;

    public Text text_now;
    public Text text_pokeball;

    /// <summary>
    /// Roll used by the collection buttons; only a value of 2 sets reclam_controller.reclam_on.
    /// </summary>
    int r_random;
    /// <summary>
    /// Number of the card to show, from 1 to 12. It is a float compared with whole numbers, so only
    /// those exact values select a card.
    /// </summary>
    float cat_collection;
    /// <summary>
    /// True while a single bird card is shown instead of the grid. The bird buttons set it, and
    /// button_description_close and button_back clear it.
    /// </summary>
    bool collection_cat;
    public GameObject img_cat_description;
    public Text text_name;
    public Text text_description;
    public Text text_coins;
    public GameObject panel_menu_collection;
    /// <summary>
    /// panel_center_iphone holds the grid for tall screens (ratio_phone true) and panel_center_ipad
    /// holds it for the rest. Update keeps exactly one of them active.
    /// </summary>
    public GameObject panel_center_ipad;
    public GameObject panel_center_iphone;
    public GameObject panel_description;
    public GameObject panel_please_rate;

    /// <summary>
    /// Grid buttons for tall screens; button_catN_ph is shown only when the "cat_save_NN" key
    /// exists, with the same N written as two digits.
    /// </summary>
    public GameObject button_cat1_ph;
    public GameObject button_cat2_ph;
    public GameObject button_cat3_ph;
    public GameObject button_cat4_ph;
    public GameObject button_cat5_ph;
    public GameObject button_cat6_ph;
    public GameObject button_cat7_ph;
    public GameObject button_cat8_ph;
    public GameObject button_cat9_ph;
    public GameObject button_cat10_ph;
    public GameObject button_cat11_ph;
    public GameObject button_cat12_ph;

    /// <summary>
    /// Placeholders for tall screens; each is shown exactly when the matching button_catN_ph is
    /// hidden.
    /// </summary>
    public GameObject no_cat1_ph;
    public GameObject no_cat2_ph;
    public GameObject no_cat3_ph;
    public GameObject no_cat4_ph;
    public GameObject no_cat5_ph;
    public GameObject no_cat6_ph;
    public GameObject no_cat7_ph;
    public GameObject no_cat8_ph;
    public GameObject no_cat9_ph;
    public GameObject no_cat10_ph;
    public GameObject no_cat11_ph;
    public GameObject no_cat12_ph;

    /// <summary>
    /// Grid buttons for the other screens, switched by the same "cat_save_NN" keys as the
    /// tall-screen set.
    /// </summary>
    public GameObject button_cat1_pad;
    public GameObject button_cat2_pad;
    public GameObject button_cat3_pad;
    public GameObject button_cat4_pad;
    public GameObject button_cat5_pad;
    public GameObject button_cat6_pad;
    public GameObject button_cat7_pad;
    public GameObject button_cat8_pad;
    public GameObject button_cat9_pad;
    public GameObject button_cat10_pad;
    public GameObject button_cat11_pad;
    public GameObject button_cat12_pad;

    /// <summary>
    /// Placeholders for the other screens, the inverse of the matching button_catN_pad.
    /// </summary>
    public GameObject no_cat1_pad;
    public GameObject no_cat2_pad;
    public GameObject no_cat3_pad;
    public GameObject no_cat4_pad;
    public GameObject no_cat5_pad;
    public GameObject no_cat6_pad;
    public GameObject no_cat7_pad;
    public GameObject no_cat8_pad;
    public GameObject no_cat9_pad;
    public GameObject no_cat10_pad;
    public GameObject no_cat11_pad;
    public GameObject no_cat12_pad;

    /// <summary>
    /// Card images; catNN is shown when cat_collection equals NN.
    /// </summary>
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
    
    /// <summary>
    /// Pitch and yaw of this object, updated each frame and public static so other classes can read
    /// them. rotX is reset to 0 at 90 or above.
    /// </summary>
    public static float rotX;
    public static float rotY;

    /// <summary>
    /// Screen height over width plus 0.01; it is compared against 1.4 to set ratio_phone.
    /// </summary>
    float display_ratio;
    float screen_height;
    float screen_width;
    /// <summary>
    /// True for tall screens. It picks the grid panel and the card layout.
    /// </summary>
    public static bool ratio_phone;
    
	/// <summary>
	/// Hides every panel, loads the saved counters and arms the first ping for about 5 seconds
	/// after the scene starts.
	/// </summary>
	void Start ()
    {
        // All five panels start hidden; Update turns on only the ones that the current flags need.
        panel_menu_collection.SetActive(false);
        panel_center_ipad.SetActive(false);
        panel_center_iphone.SetActive(false);
        panel_description.SetActive(false);
        panel_please_rate.SetActive(false);

        if (PlayerPrefs.HasKey ("poketballs")) {
            poketball = PlayerPrefs.GetFloat ("poketballs");
        } else {
            poketball = 3;
        }

        poket_ball_spawn_active = true;
        cat_active = true;
        menu_collection = false;
        // The whole-number overload returns 30 to 69, so the first bird takes at least 30 seconds
        // of active time.
        timein = Random.Range (30, 70);
		// time_wave starts at 0, so this makes the first ping fire after 5 seconds of active time.
		time_wave += 5f;

        // Without the saved count, the count starts again from 0 and the prompt needs three more
        // menu openings.
        if (PlayerPrefs.HasKey ("rate_newgame")) {
            rate_newgame = PlayerPrefs.GetFloat ("rate_newgame");
        } else {
            rate_newgame = 0;
        }
				
	}

    /// <summary>
    /// Runs once per frame. The order is: orientation, screen class, ping timers, bird spawn, HUD
    /// and menu drawing, then the rating prompt.
    /// </summary>
    void Update()
    {
        // Euler angles lie from 0 to 360, so tilting 10 degrees up reads as 350 here.
        var rotation = transform.rotation.eulerAngles;
        rotX = rotation.x;
        rotY = rotation.y;
        // Any pitch from 90 up, such as 350 for a slight upward tilt, becomes 0. That keeps the
        // later clamps working on downward angles from 0 to about 90.
        if (rotX >= 90) {
            rotX = 0;
        }

        screen_height = Screen.height;
        screen_width = Screen.width;
        // Example: 1080 by 1920 gives 1.778 + 0.01 = 1.788, so phone layout; 1536 by 2048 gives
        // 0.75 + 0.01 = 0.76, so not phone.
        display_ratio = screen_height / screen_width + 0.01f;
        // A ratio of exactly 1.4 matches neither test, so ratio_phone keeps its previous value.
        if (display_ratio > 1.4f) {
            ratio_phone = true;
        }
        if (display_ratio < 1.4f) {
            ratio_phone = false;
        }

        // Time.deltaTime is 0 while Time.timeScale is 0, so both timers freeze while the menu or
        // the rating prompt is open.
        if (cat_active) {
            timein -= Time.deltaTime;
            time_wave -= Time.deltaTime;

            // This check runs before this frame's ping can change s, so a roll of 7 spawns its
            // ball on the next frame.
            if (s == 7 & poket_ball_spawn_active == true) {
                // The ball starts behind and below the origin and faces the camera's yaw with up
                // to 15 degrees of random sideways spread. Its pitch is held between 0 and 30.
                Instantiate (pball, new Vector3(0, 1f, -10), Quaternion.Euler (Mathf.Clamp (rotX, 0, 30), rotY + Random.Range (-15f, 15f), 0));
                // Re-rolling s keeps the check from firing again; no further ball spawns until
                // poket_ball_spawn_active is set true again.
                s = Random.Range (0, 100);
                poket_ball_spawn_active = false;
            }

            // Far band: a ping while at least 20 seconds remain. It pushes time_wave forward by 5
            // to 24 whole seconds, so the two branches below, which also need time_wave at 0 or
            // below, do not fire on the same frame.
            if (time_wave <= 0 & timein >= 20) {
                // The effect is created at the origin and then moved under radar_line, so its
                // local offset of 0.6 upward sets where it appears.
                GameObject radar = Instantiate (radar_effect, new Vector3 (0, 0, 0), Quaternion.Euler (270f, 0, 0));
                radar.transform.parent = radar_line.transform;
                radar.transform.localPosition = new Vector3(0, 0.6f, 0);
                // With one ball or fewer the roll is 2 to 8, a 1 in 7 chance of 7; otherwise it is
                // 0 to 12, a 1 in 13 chance.
                if (poketball <= 1) {
                    s = Random.Range (2, 9);
                } else {
                    s = Random.Range (0, 13);
                }
                // Each sound swaps the clip on this object's AudioSource, so a new click or ping
                // cuts off the one still playing.
                GetComponent<AudioSource> ().clip = ping;
                GetComponent<AudioSource> ().Play ();
                daleko = true;
                sredne = false;
                blizko = false;
                nashel = false;
                time_wave += Random.Range (5, 25);
            }
            // Middle band: effectively 11 up to but not including 20 seconds left, because the far
            // branch handles anything higher. The time_wave <= 19 test is always true when
            // time_wave <= 0 holds.
            if (time_wave <= 0 & timein >= 11 & time_wave <= 19) {
                GameObject radar = Instantiate (radar_effect, new Vector3 (0, 0, 0), Quaternion.Euler (270f, 0, 0));
                radar.transform.parent = radar_line.transform;
                radar.transform.localPosition = new Vector3(0, 0.6f, 0);
                // With one ball or fewer the roll is 2 to 11, a 1 in 10 chance of 7; otherwise it
                // is 0 to 17, a 1 in 18 chance.
                if (poketball <= 1) {
                    s = Random.Range (2, 12);
                } else {
                    s = Random.Range (0, 18);
                }
                GetComponent<AudioSource> ().clip = ping;
                GetComponent<AudioSource> ().Play ();
                daleko = false;
                sredne = true;
                blizko = false;
                nashel = false;
                // Adds 0 to 7 whole seconds, so the bird can recede a little. The next ping
                // follows after 3 seconds.
                timein += Random.Range (0, 8);
                time_wave += 3;
            }

            // Near band: 1 up to but not including 11 seconds left. Below 1 second no ping fires
            // and the bird simply appears when timein reaches 0.
            if (time_wave <= 0 & timein >= 1 & time_wave <= 10) {
                GameObject radar = Instantiate (radar_effect, new Vector3 (0, 0, 0), Quaternion.Euler (270f, 0, 0));
                radar.transform.parent = radar_line.transform;
                radar.transform.localPosition = new Vector3(0, 0.6f, 0);
                // With one ball or fewer the roll is 2 to 17, a 1 in 16 chance of 7; otherwise it
                // is 0 to 24, a 1 in 25 chance.
                if (poketball <= 1) {
                    s = Random.Range (2, 18);
                } else {
                    s = Random.Range (0, 25);
                }
                GetComponent<AudioSource> ().clip = ping;
                GetComponent<AudioSource> ().Play ();
                daleko = false;
                sredne = false;
                blizko = true;
                nashel = false;
                // Adds 0 or 1 second, and the next ping follows after 1 second, so pings come
                // fastest just before a bird appears.
                timein += Random.Range (0, 2);
                time_wave += 1;
            }
        }
        
        // A bird appears once timein reaches 0, but only while the countdown is active.
        if (timein <= 0 & cat_active == true) {
            // With no balls the bird is held back. The else branch adds 2 to 14 seconds, and the
            // check repeats when timein runs out again.
            if (poketball >= 1) {
                // The integer range excludes cats.Length, so every prefab index can be chosen. The
                // bird's number, n + 1 (1 to 12), is saved as a float under "cat_find" for the card.
                n = Random.Range (0, cats.Length);
                PlayerPrefs.SetFloat ("cat_find", n + 1);
                currect_cat = cats [n];
                // With gyro_support true the bird appears at a fixed height of 3; otherwise at a
                // random height from 2.1 to 4.1. Either way it faces the current yaw, with pitch
                // held between 0 and 20.
                if (camera_view1.gyro_support == true) {
                    Instantiate (currect_cat, new Vector3 (0, 3, -10), Quaternion.Euler (Mathf.Clamp (rotX, 0, 20), rotY, 0));
                } else {
                    Instantiate (currect_cat, new Vector3 (0, Random.Range (2.1f, 4.1f), -10), Quaternion.Euler (Mathf.Clamp (rotX, 0, 20), rotY, 0));
                }
                // The status line switches to the "met" text, and the countdown stops because
                // cat_active is cleared.
                daleko = false;
                sredne = false;
                blizko = false;
                nashel = true;
                cat_active = false;
                // Prepares the next round at 30 to 89 seconds and delays the first ping by a
                // further 10 seconds. Both timers stay frozen until cat_active is set true again.
                timein = Random.Range (30, 90);
                time_wave += 10;
            } else {
                // Example: with timein at -0.02 and no balls, adding 2 to 14 gives the next check
                // 2 to 14 seconds later. Pings can fire again in the meantime.
                timein += Random.Range (2, 15);
            }
        }
        // When all four flags hold, the whole HUD and menu refresh is skipped for this frame,
        // including the timeScale pause below.
        if (ball_script.caught_cat & menu_collection == true & collection_cat == true & intro.start_intro == true) {

        } else {

            // Plain string concatenation shows the float as it stands, for example "x 3".
            text_pokeball.text = "x " + poketball;

            // The tests run in order, so if more than one flag were set the later text would win.
            // The code above always sets exactly one.
            if (daleko == true) {
                text_now.text = "Keep search...";
            }
            if (sredne == true) {
                text_now.text = "Bird is somewhere near...";
            }
            if (blizko == true) {
                text_now.text = "Bird just near...";
            }
            if (nashel == true) {
                text_now.text = "You met the bird";
            }
            // This runs every frame while the menu is open, so panel states and the grid are
            // rebuilt from the flags and saved keys each frame.
            if (menu_collection == true) {
                // Setting this each frame keeps the game paused even after a handler such as
                // button_rate_yes sets the time scale back to 1.
                Time.timeScale = 0;
                button_menu_off.SetActive(false);
                panel_menu_collection.SetActive(true);
                text_coins.text = "x " + poketball;

                // Card view: the grid panels are hidden, and the block matching cat_collection
                // fills in the image, layout, name and text.
                if (collection_cat == true) {
                    panel_description.SetActive(true);
                    panel_center_iphone.SetActive(false);
                    panel_center_ipad.SetActive(false);
                    // The twelve blocks below differ only in sprite, name and text. Tall screens
                    // get a 500 by 500 image at y -350 with 32-point text; other screens get 300
                    // by 300 at y -230 with 28-point text.
                    if (cat_collection == 1) {
                        img_cat_description.GetComponent<Image> ().sprite = cat01;
                        if (ratio_phone == true) {
                            img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (500, 500);
                            img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -350);
                            text_description.fontSize = 32;
                        } else {
                            img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (300, 300);
                            img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -230);
                            text_description.fontSize = 28;
                        }
                        text_name.text= "Bullfinch";
                        text_description.text="Bullfinch elegant looks - he is always in the red color. Always hanging out in the company of colleagues, if anyone from the pack caught in a trap, and the rest to the rescue. Perfectly it feels cold.";
                    }
                    // Card 2 follows the same layout rules as card 1.
                    if (cat_collection == 2) {
                        img_cat_description.GetComponent<Image> ().sprite = cat02;
                        if (ratio_phone == true) {
                            img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (500, 500);
                            img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -350);
                            text_description.fontSize = 32;
                        } else {
                            img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (300, 300);
                            img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -230);
                            text_description.fontSize = 28;
                        }
                        text_name.text= "Eagle";
                        text_description.text="Eagle - a majestic royal bird. It occurs in the steppe regions. In flight, it is capable of a sustained hovering in the air. The main prey of him are ground squirrels, hamsters, mice, what is of great benefit.";
                    }
                    // Card 3, same layout rules.
                    if (cat_collection == 3) {
                        img_cat_description.GetComponent<Image> ().sprite = cat03;
                        if (ratio_phone == true) {
                            img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (500, 500);
                            img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -350);
                            text_description.fontSize = 32;
                        } else {
                            img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (300, 300);
                            img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -230);
                            text_description.fontSize = 28;
                        }
                        text_name.text= "Starlings";
                        text_description.text="As soon as spring, starlings arrive and begin to do without pity hollows in trees. Some people even make it a little house - bird houses, to save the forest from destruction.";
                    }
                    // Card 4, same layout rules.
                    if (cat_collection == 4) {
                        img_cat_description.GetComponent<Image> ().sprite = cat04;
                        if (ratio_phone == true) {
                            img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (500, 500);
                            img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -350);
                            text_description.fontSize = 32;
                        } else {
                            img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (300, 300);
                            img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -230);
                            text_description.fontSize = 28;
                        }
                        text_name.text= "Owl";
                        text_description.text="Owl - nocturnal bird of prey. Her body is perfectly adapted to night hunting small birds and rodents. The eyes of birds are large and round, but during the day the owl sees the bad, and so before sunset hiding in the hollows of trees and old buildings.";
                    }
                    // Card 5, same layout rules.
                    if (cat_collection == 5) {
                        img_cat_description.GetComponent<Image> ().sprite = cat05;
                        if (ratio_phone == true) {
                            img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (500, 500);
                            img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -350);
                            text_description.fontSize = 32;
                        } else {
                            img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (300, 300);
                            img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -230);
                            text_description.fontSize = 28;
                        }
                        text_name.text= "Parrot";
                        text_description.text="Parrots are very funny birds. They, like dogs, can rejoice and grieve, grieve, play, have fun and use cunning and able to talk. These qualities attracted people in parrots.";
                    }
                    // Card 6, same layout rules.
                    if (cat_collection == 6) {
                        img_cat_description.GetComponent<Image> ().sprite = cat06;
                        if (ratio_phone == true) {
                            img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (500, 500);
                            img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -350);
                            text_description.fontSize = 32;
                        } else {
                            img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (300, 300);
                            img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -230);
                            text_description.fontSize = 28;
                        }
                        text_name.text= "Seagull";
                        text_description.text="Very greedy and not very smart bird. Start screaming wildly at the sight of food. Main habitats near water, there is a seagull small fish and insects. Also seagulls love to feast on landfills.";
                    }
                    // Card 7, same layout rules.
                    if (cat_collection == 7) {
                        img_cat_description.GetComponent<Image> ().sprite = cat07;
                        if (ratio_phone == true) {
                            img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (500, 500);
                            img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -350);
                            text_description.fontSize = 32;
                        } else {
                            img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (300, 300);
                            img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -230);
                            text_description.fontSize = 28;
                        }
                        text_name.text= "Sparrow";
                        text_description.text="Noisy birds, funny, smart and cocky, fly in flocks and chirping loudly. They love to take sand baths. The main enemies of sparrows - it's cats and hawks.";
                    }
                    // Card 8, same layout rules.
                    if (cat_collection == 8) {
                        img_cat_description.GetComponent<Image> ().sprite = cat08;
                        if (ratio_phone == true) {
                            img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (500, 500);
                            img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -350);
                            text_description.fontSize = 32;
                        } else {
                            img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (300, 300);
                            img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -230);
                            text_description.fontSize = 28;
                        }
                        text_name.text= "Woodpecker";
                        text_description.text="Woodpecker - famous drummer forests. He spotted only in his head bright red feathers. Woodpecker called orderly forest as free diseased trees from pests.";
                    }
                    // Card 9, same layout rules.
                    if (cat_collection == 9) {
                        img_cat_description.GetComponent<Image> ().sprite = cat09;
                        if (ratio_phone == true) {
                            img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (500, 500);
                            img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -350);
                            text_description.fontSize = 32;
                        } else {
                            img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (300, 300);
                            img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -230);
                            text_description.fontSize = 28;
                        }
                        text_name.text= "Stork";
                        text_description.text="Stork - a large wading bird, height up to one meter. Maybe a lot of hours to stand on one leg. It feeds on snakes, lizards, mice, moles and frogs. Stork does not brings children, it's just a fairy tale.";
                    }
                    // Card 10, same layout rules.
                    if (cat_collection == 10) {
                        img_cat_description.GetComponent<Image> ().sprite = cat10;
                        if (ratio_phone == true) {
                            img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (500, 500);
                            img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -350);
                            text_description.fontSize = 32;
                        } else {
                            img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (300, 300);
                            img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -230);
                            text_description.fontSize = 28;
                        }
                        text_name.text= "Pigeon";
                        text_description.text="Pigeons live all over the world, but they are especially chosen large cities. Some of them delight the newlyweds on their wedding day, but a lot of hanging around lazily in the yards and parks in search of food.";
                    }
                    // Card 11, same layout rules.
                    if (cat_collection == 11) {
                        img_cat_description.GetComponent<Image> ().sprite = cat11;
                        if (ratio_phone == true) {
                            img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (500, 500);
                            img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -350);
                            text_description.fontSize = 32;
                        } else {
                            img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (300, 300);
                            img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -230);
                            text_description.fontSize = 28;
                        }
                        text_name.text= "Crow";
                        text_description.text="Endowed with great intelligence and cunning. The air is able to perform aerobatics. Sometimes crows specifically tease dogs and cats (assembled group, pecking the animal by the tail at a time). They like to ride on the slopes of roofs, domes of churches, like a roller coaster.";
                    }
                    // Card 12, same layout rules.
                    if (cat_collection == 12) {
                        img_cat_description.GetComponent<Image> ().sprite = cat12;
                        if (ratio_phone == true) {
                            img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (500, 500);
                            img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -350);
                            text_description.fontSize = 32;
                        } else {
                            img_cat_description.GetComponent<RectTransform> ().sizeDelta = new Vector2 (300, 300);
                            img_cat_description.GetComponent<RectTransform> ().anchoredPosition = new Vector2 (0, -230);
                            text_description.fontSize = 28;
                        }
                        text_name.text= "Penguin";
                        text_description.text="Penguin - it's a bird, it is not able to either fly or run, but perfectly adapted to aquatic life. In swimming it is not at all inferior to the fish, which also feeds on. The main enemy of penguins are the leopard seal. He is able to swallow the whole penguin.";
                    }
                } else {
                    // Grid view: the card panel is hidden, and the grid that matches the screen
                    // class is shown.
                    panel_description.SetActive(false);
                    if (ratio_phone == true) {
                        panel_center_iphone.SetActive(true);
                        panel_center_ipad.SetActive(false);

                        // Only the presence of the key counts, not its stored value. Each bird
                        // then shows either its button or its placeholder, never both.
                        if (PlayerPrefs.HasKey ("cat_save_01")) {
                            button_cat1_ph.SetActive(true);
                            no_cat1_ph.SetActive (false);
                        } else {
                            button_cat1_ph.SetActive (false);
                            no_cat1_ph.SetActive (true);
                        }
                        if (PlayerPrefs.HasKey ("cat_save_02")) {
                            button_cat2_ph.SetActive(true);
                            no_cat2_ph.SetActive (false);  
                        } else {
                            button_cat2_ph.SetActive (false);
                            no_cat2_ph.SetActive (true);
                        }
                        // Birds 3 to 12 repeat the same pattern with keys "cat_save_03" to
                        // "cat_save_12".
                        if (PlayerPrefs.HasKey ("cat_save_03")) {
                            button_cat3_ph.SetActive(true);
                            no_cat3_ph.SetActive (false);  
                        } else {
                            button_cat3_ph.SetActive (false);
                            no_cat3_ph.SetActive (true);
                        }
                        if (PlayerPrefs.HasKey ("cat_save_04")) {
                            button_cat4_ph.SetActive(true);
                            no_cat4_ph.SetActive (false);  
                        } else {
                            button_cat4_ph.SetActive (false);
                            no_cat4_ph.SetActive (true);
                        }
                        if (PlayerPrefs.HasKey ("cat_save_05")) {
                            button_cat5_ph.SetActive(true);
                            no_cat5_ph.SetActive (false);  
                        } else {
                            button_cat5_ph.SetActive (false);
                            no_cat5_ph.SetActive (true);
                        }
                        if (PlayerPrefs.HasKey ("cat_save_06")) {
                            button_cat6_ph.SetActive(true);
                            no_cat6_ph.SetActive (false);  
                        } else {
                            button_cat6_ph.SetActive (false);
                            no_cat6_ph.SetActive (true);
                        }
                        if (PlayerPrefs.HasKey ("cat_save_07")) {
                            button_cat7_ph.SetActive(true);
                            no_cat7_ph.SetActive (false);  
                        } else {
                            button_cat7_ph.SetActive (false);
                            no_cat7_ph.SetActive (true);
                        }
                        if (PlayerPrefs.HasKey ("cat_save_08")) {
                            button_cat8_ph.SetActive(true);
                            no_cat8_ph.SetActive (false);  
                        } else {
                            button_cat8_ph.SetActive (false);
                            no_cat8_ph.SetActive (true);
                        }
                        if (PlayerPrefs.HasKey ("cat_save_09")) {
                            button_cat9_ph.SetActive(true);
                            no_cat9_ph.SetActive (false);  
                        } else {
                            button_cat9_ph.SetActive (false);
                            no_cat9_ph.SetActive (true);
                        }
                        if (PlayerPrefs.HasKey ("cat_save_10")) {
                            button_cat10_ph.SetActive(true);
                            no_cat10_ph.SetActive (false);  
                        } else {
                            button_cat10_ph.SetActive (false);
                            no_cat10_ph.SetActive (true);
                        }
                        if (PlayerPrefs.HasKey ("cat_save_11")) {
                            button_cat11_ph.SetActive(true);
                            no_cat11_ph.SetActive (false);  
                        } else {
                            button_cat11_ph.SetActive (false);
                            no_cat11_ph.SetActive (true);
                        }
                        if (PlayerPrefs.HasKey ("cat_save_12")) {
                            button_cat12_ph.SetActive(true);
                            no_cat12_ph.SetActive (false);  
                        } else {
                            button_cat12_ph.SetActive (false);
                            no_cat12_ph.SetActive (true);
                        }
                    } else {
                        // The other-screen grid reads the same saved keys, so both layouts always
                        // show the same collection.
                        panel_center_ipad.SetActive(true);
                        panel_center_iphone.SetActive(false);
                        if (PlayerPrefs.HasKey ("cat_save_01")) {
                            button_cat1_pad.SetActive(true);
                            no_cat1_pad.SetActive (false);
                        } else {
                            button_cat1_pad.SetActive (false);
                            no_cat1_pad.SetActive (true);
                        }
                        if (PlayerPrefs.HasKey ("cat_save_02")) {
                            button_cat2_pad.SetActive(true);
                            no_cat2_pad.SetActive (false);  
                        } else {
                            button_cat2_pad.SetActive (false);
                            no_cat2_pad.SetActive (true);
                        }
                        if (PlayerPrefs.HasKey ("cat_save_03")) {
                            button_cat3_pad.SetActive(true);
                            no_cat3_pad.SetActive (false);  
                        } else {
                            button_cat3_pad.SetActive (false);
                            no_cat3_pad.SetActive (true);
                        }
                        // Same pattern for birds 4 to 12 on the other-screen grid.
                        if (PlayerPrefs.HasKey ("cat_save_04")) {
                            button_cat4_pad.SetActive(true);
                            no_cat4_pad.SetActive (false);  
                        } else {
                            button_cat4_pad.SetActive (false);
                            no_cat4_pad.SetActive (true);
                        }
                        if (PlayerPrefs.HasKey ("cat_save_05")) {
                            button_cat5_pad.SetActive(true);
                            no_cat5_pad.SetActive (false);  
                        } else {
                            button_cat5_pad.SetActive (false);
                            no_cat5_pad.SetActive (true);
                        }
                        if (PlayerPrefs.HasKey ("cat_save_06")) {
                            button_cat6_pad.SetActive(true);
                            no_cat6_pad.SetActive (false);  
                        } else {
                            button_cat6_pad.SetActive (false);
                            no_cat6_pad.SetActive (true);
                        }
                        if (PlayerPrefs.HasKey ("cat_save_07")) {
                            button_cat7_pad.SetActive(true);
                            no_cat7_pad.SetActive (false);  
                        } else {
                            button_cat7_pad.SetActive (false);
                            no_cat7_pad.SetActive (true);
                        }
                        if (PlayerPrefs.HasKey ("cat_save_08")) {
                            button_cat8_pad.SetActive(true);
                            no_cat8_pad.SetActive (false);  
                        } else {
                            button_cat8_pad.SetActive (false);
                            no_cat8_pad.SetActive (true);
                        }
                        if (PlayerPrefs.HasKey ("cat_save_09")) {
                            button_cat9_pad.SetActive(true);
                            no_cat9_pad.SetActive (false);  
                        } else {
                            button_cat9_pad.SetActive (false);
                            no_cat9_pad.SetActive (true);
                        }
                        if (PlayerPrefs.HasKey ("cat_save_10")) {
                            button_cat10_pad.SetActive(true);
                            no_cat10_pad.SetActive (false);  
                        } else {
                            button_cat10_pad.SetActive (false);
                            no_cat10_pad.SetActive (true);
                        }
                        if (PlayerPrefs.HasKey ("cat_save_11")) {
                            button_cat11_pad.SetActive(true);
                            no_cat11_pad.SetActive (false);  
                        } else {
                            button_cat11_pad.SetActive (false);
                            no_cat11_pad.SetActive (true);
                        }
                        if (PlayerPrefs.HasKey ("cat_save_12")) {
                            button_cat12_pad.SetActive(true);
                            no_cat12_pad.SetActive (false);  
                        } else {
                            button_cat12_pad.SetActive (false);
                            no_cat12_pad.SetActive (true);
                        }
                    }
                }
            }
        }

        // The prompt pause sits outside the skip guard, so it applies even on frames when the HUD
        // refresh is skipped.
        if (rate_gp == true) {
            Time.timeScale = 0;
            panel_please_rate.SetActive (true);
        }
    }

    /// <summary>
    /// Opens the collection menu through the flag alone; the panels appear on the next Update. It
    /// may also arm the rating prompt.
    /// </summary>
    public void button_menu()
    {
        // When all four flags hold, the press is ignored: no menu, no sound and no count.
        if (intro.start_intro == true & ball_script.button_ball_press == true & menu_collection == true & ball_script.caught_cat == true) {

        } else {
            menu_collection = true;
            GetComponent<AudioSource> ().clip = click;
            GetComponent<AudioSource> ().Play ();
            // Once "rate_gp" has been saved by either rating button, the prompt is never armed
            // again.
            if (PlayerPrefs.HasKey ("rate_gp")) {
                rate_gp = false;
            } else {
                // i runs from 0 to 3. Example: on the third opening rate_newgame becomes 3, so the
                // prompt shows when i is 3, a 1 in 4 chance. Every later opening rolls again.
                int i = Random.Range (0, 4);
                rate_newgame++;
                // The count is saved on every opening, so progress toward the prompt survives
                // restarts.
                PlayerPrefs.SetFloat ("rate_newgame", rate_newgame);
                if (i == 3 & rate_newgame >= 3) {
                    rate_gp = true;
                } else {
                    rate_gp = false;
                }
            }
        }
    }

    /// <summary>
    /// Resumes time, opens the fixed store address and saves "rate_gp" so the prompt never returns.
    /// The menu flag stays set, so Update pauses again on the next frame while the menu remains
    /// open.
    /// </summary>
    public void button_rate_yes()
    {
        Time.timeScale = 1;
        Application.OpenURL ("market://details?id=com.example.pocket_birds_go");
        // The stored value is not read back; only the key's presence matters to button_menu.
        PlayerPrefs.SetFloat ("rate_gp", 1);
        GetComponent<AudioSource>().clip = click;
        GetComponent<AudioSource>().Play();
        panel_please_rate.SetActive(false);
        rate_gp = false;
    }

    /// <summary>
    /// Same as button_rate_yes but without opening any address. The saved key still stops future
    /// prompts.
    /// </summary>
    public void button_rate_no()
    {
        Time.timeScale = 1;
        PlayerPrefs.SetFloat ("rate_gp", 1);
        GetComponent<AudioSource>().clip = click;
        GetComponent<AudioSource>().Play();
        panel_please_rate.SetActive(false);
        rate_gp = false;
    }

    /// <summary>
    /// Plays the click and sets the static flag reclam_controller.reclam_video_on; this class does
    /// nothing more with it.
    /// </summary>
    public void button_video_ads()
    {
        GetComponent<AudioSource>().clip = click;
        GetComponent<AudioSource>().Play();
        reclam_controller.reclam_video_on = true;
    }

    /// <summary>
    /// Plays the click and opens the fixed policy address; it changes no game state.
    /// </summary>
    public void button_private_policy()
    {
        GetComponent<AudioSource>().clip = click;
        GetComponent<AudioSource>().Play();
        Application.OpenURL("https://docs.example/privacy-policy");
    }

    /// <summary>
    /// Closes the menu: time runs again, the menu panel hides and the open button returns. Both
    /// menu flags are cleared so Update stops rebuilding the menu.
    /// </summary>
    public void button_back()
    {
        Time.timeScale = 1;
        GetComponent<AudioSource>().clip = click;
        GetComponent<AudioSource>().Play();
        button_menu_off.SetActive(true);
        panel_menu_collection.SetActive(false);
        collection_cat = false;
        menu_collection = false;
        // Each closing of the menu sets this static flag, unlike the bird buttons, which set it
        // only on a 1 in 3 roll.
        reclam_controller.reclam_on = true;
    }

    /// <summary>
    /// Selects card 1, plays the click and may set reclam_controller.reclam_on. Setting
    /// collection_cat makes the next Update switch from the grid to the card.
    /// </summary>
    public void button_cat1()
    {
        cat_collection = 1;
        GetComponent<AudioSource>().clip = click;
        GetComponent<AudioSource>().Play();
        // The whole-number range 1 to 3 makes the value 2 a 1 in 3 chance.
        r_random = Random.Range(1, 4);
        if (r_random == 2) {
            reclam_controller.reclam_on = true;
        }
        collection_cat = true;
    }

    /// <summary>
    /// Same steps as button_cat1, for card 2.
    /// </summary>
    public void button_cat2()
    {
        cat_collection = 2;
        GetComponent<AudioSource>().clip = click;
        GetComponent<AudioSource>().Play();
        r_random = Random.Range(1, 4);
        if (r_random == 2) {
            reclam_controller.reclam_on = true;
        }
        collection_cat = true;
    }

    /// <summary>
    /// Same steps, for card 3.
    /// </summary>
    public void button_cat3()
    {
        cat_collection = 3;
        GetComponent<AudioSource>().clip = click;
        GetComponent<AudioSource>().Play();
        r_random = Random.Range(1, 4);
        if (r_random == 2) {
            reclam_controller.reclam_on = true;
        }
        collection_cat = true;
    }

    /// <summary>
    /// Same steps, for card 4.
    /// </summary>
    public void button_cat4()
    {
        cat_collection = 4;
        GetComponent<AudioSource>().clip = click;
        GetComponent<AudioSource>().Play();
        r_random = Random.Range(1, 4);
        if (r_random == 2) {
            reclam_controller.reclam_on = true;
        }
        collection_cat = true;
    }

    /// <summary>
    /// Same steps, for card 5.
    /// </summary>
    public void button_cat5()
    {
        cat_collection = 5;
        GetComponent<AudioSource>().clip = click;
        GetComponent<AudioSource>().Play();
        r_random = Random.Range(1, 4);
        if (r_random == 2) {
            reclam_controller.reclam_on = true;
        }
        collection_cat = true;
    }

    /// <summary>
    /// Same steps, for card 6.
    /// </summary>
    public void button_cat6()
    {
        cat_collection = 6;
        GetComponent<AudioSource>().clip = click;
        GetComponent<AudioSource>().Play();
        r_random = Random.Range(1, 4);
        if (r_random == 2) {
            reclam_controller.reclam_on = true;
        }
        collection_cat = true;
    }

    /// <summary>
    /// Same steps, for card 7.
    /// </summary>
    public void button_cat7()
    {
        cat_collection = 7;
        GetComponent<AudioSource>().clip = click;
        GetComponent<AudioSource>().Play();
        r_random = Random.Range(1, 4);
        if (r_random == 2) {
            reclam_controller.reclam_on = true;
        }
        collection_cat = true;
    }

    /// <summary>
    /// Same steps, for card 8.
    /// </summary>
    public void button_cat8()
    {
        cat_collection = 8;
        GetComponent<AudioSource>().clip = click;
        GetComponent<AudioSource>().Play();
        r_random = Random.Range(1, 4);
        if (r_random == 2) {
            reclam_controller.reclam_on = true;
        }
        collection_cat = true;
    }

    /// <summary>
    /// Same steps, for card 9.
    /// </summary>
    public void button_cat9()
    {
        cat_collection = 9;
        GetComponent<AudioSource>().clip = click;
        GetComponent<AudioSource>().Play();
        r_random = Random.Range(1, 4);
        if (r_random == 2) {
            reclam_controller.reclam_on = true;
        }
        collection_cat = true;
    }

    /// <summary>
    /// Same steps, for card 10.
    /// </summary>
    public void button_cat10()
    {
        cat_collection = 10;
        GetComponent<AudioSource>().clip = click;
        GetComponent<AudioSource>().Play();
        r_random = Random.Range(1, 4);
        if (r_random == 2) {
            reclam_controller.reclam_on = true;
        }
        collection_cat = true;
    }

    /// <summary>
    /// Same steps, for card 11.
    /// </summary>
    public void button_cat11()
    {
        cat_collection = 11;
        GetComponent<AudioSource>().clip = click;
        GetComponent<AudioSource>().Play();
        r_random = Random.Range(1, 4);
        if (r_random == 2) {
            reclam_controller.reclam_on = true;
        }
        collection_cat = true;
    }

    /// <summary>
    /// Same steps, for card 12.
    /// </summary>
    public void button_cat12()
    {
        cat_collection = 12;
        GetComponent<AudioSource>().clip = click;
        GetComponent<AudioSource>().Play();
        r_random = Random.Range(1, 4);
        if (r_random == 2) {
            reclam_controller.reclam_on = true;
        }
        collection_cat = true;
    }

    /// <summary>
    /// Returns from a card to the grid with the same 1 in 3 roll on reclam_on. cat_collection keeps
    /// its value but is ignored until a card is chosen again.
    /// </summary>
    public void button_description_close()
    {
        GetComponent<AudioSource>().clip = click;
        GetComponent<AudioSource>().Play();
        r_random = Random.Range(1, 4);
        if (r_random == 2) {
            reclam_controller.reclam_on = true;
        }
        // With this cleared, the next Update hides panel_description and rebuilds the grid for the
        // current screen class.
        collection_cat = false;
    }
}
