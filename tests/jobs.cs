/*
 * Plays the game through play.run with lines of host commands and launch arguments, then checks
 * what it prints: screens from show, and the "sound:", "ad:", "open:" and "exception:" lines. The
 * assertions treat index 0 as the screen before any command and each later index as the result of
 * one command line. --seed fixes the random draws, so birds and balls arrive at known times. A
 * --prefs path shared by two runs lets the second start from what the first saved.
 */
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

/// <summary>
/// One test for each job of the game, played through the start.
/// </summary>
public class jobs
{
	/// <summary>
	/// Seed 3 brings an Owl after 72 s, with pings of all three tiers before it.
	/// </summary>
	const string catch_without_gyro = "press button_start\nwait 75\npress button_ball_active\nwait 3.6\nwait 1.6\n";

	[Fact]
	public void hunt_pings_closer_and_closer_until_a_bird_appears ()
	{
		// Seventy-five one-second waits make index i the screen after i seconds.
		string[] seen = play.run (play.repeat ("wait 1\n", 75), "--seed", "3");
		// Groups[1].Value is "" when a screen has no text_now label, which is why the expected
		// list starts with "".
		string[] status = seen.Select (s => Regex.Match (s, "text_now \"(.*)\"").Groups[1].Value).ToArray ();
		// Keeps an entry only when it differs from the one before, giving the order of messages
		// whatever their lengths.
		string[] changes = status.Where ((s, i) => i == 0 || s != status[i - 1]).ToArray ();
		Assert.Equal (new[] { "", "Keep search...", "Bird is somewhere near...", "Bird just near...", "You met the bird" }, changes);
		// met is the first second of the meeting; the bird must be in play then and not one second
		// before.
		int met = System.Array.IndexOf (status, "You met the bird");
		Assert.Contains ("sound: ping", seen[System.Array.IndexOf (status, "Keep search...")]);
		Assert.Contains ("text_pokeball \"x 3\"", seen[met]);
		Assert.Contains ("world: Owl(Clone)", seen[met]);
		Assert.DoesNotContain ("world:", seen[met - 1]);
	}

	[Fact]
	public void turning_the_phone_aims_the_ball_and_the_radar_pointer ()
	{
		// The Owl appears at yaw 100. Facing it turns the pointer to 0 and shows the active ball
		// button; turning 10 degrees past it gives -10 and the inactive button.
		string[] seen = play.run (play.owl_ahead + "turn 10 100\nturn 10 110\n", "--seed", "3");
		Assert.Contains ("world: Owl(Clone) pitch 0, yaw 100", seen[3]);
		Assert.Contains ("Camera pitch 10, yaw 100", seen[4]);
		Assert.Contains ("button_ball_active", seen[4]);
		Assert.Contains ("targetpoint_on_radar turn 0", seen[4]);
		Assert.Contains ("button_ball_deactive", seen[5]);
		Assert.Contains ("targetpoint_on_radar turn -10", seen[5]);
	}

	[Fact]
	public void the_inactive_ball_button_plays_the_error_sound ()
	{
		string[] seen = play.run ("press button_start\npress button_ball_deactive\n");
		Assert.Contains ("sound: error", seen[2]);
	}

	[Fact]
	public void a_launched_ball_catches_the_bird_and_shows_its_card ()
	{
		// Indexes: 1 start, 2 wait 75, 3 launch, 4 wait 3.6, 5 wait 1.6, 6 wait 30.
		string[] seen = play.run (catch_without_gyro + "wait 30\n", "--seed", "3", "--no-gyro");
		Assert.Contains ("sound: boost", seen[3]);
		Assert.Contains ("  ray_effect", seen[3]);
		Assert.Contains ("world: explosion(Clone)", seen[4]);
		Assert.DoesNotContain ("world: Owl(Clone)", seen[4]);
		// Checks the card's children in the order the scene adds them, indented two spaces under
		// their panel; sprites are cat01..cat12.
		Assert.Matches ("image_cat sprite cat\\d\\d\n  text_cat_name \"\\w+\"\n  text_cat_description \"\\w.*\"\n  text_check_collection \"Add to the collection\"", seen[5]);
		Assert.Contains ("text_pokeball \"x 2\"", seen[5]);
		Assert.DoesNotContain ("world:", seen[5]);
		Assert.DoesNotContain ("sound: ping", seen[6]);
		Assert.Contains ("panel_cat_description", seen[6]);
	}

	[Fact]
	public void a_catch_with_a_gyroscope_shows_the_bird_that_appeared_and_saves_the_spent_ball ()
	{
		string prefs = play.prefs ();
		string[] seen = play.run (play.owl_ahead + "turn 10 100\npress button_ball_active\nwait 5.2\npress button_ok\n", "--seed", "3", "--prefs", prefs);
		Assert.Contains ("world: Owl(Clone)", seen[3]);
		// Owl is fourth in the birds list, so its sprite is cat04 and its menu button is
		// button_cat4_ph.
		Assert.Contains ("image_cat sprite cat04\n  text_cat_name \"Owl\"", seen[6]);
		Assert.Contains ("text_pokeball \"x 2\"", seen[6]);
		// Engine.call prints "exception:" for any script exception, so no script may throw during
		// the run.
		Assert.DoesNotContain ("exception", string.Concat (seen));
		string[] again = play.run ("press button_menu\n", "--prefs", prefs);
		Assert.Contains ("text_pokeball \"x 2\"", again[0]);
		Assert.Contains ("button_cat4_ph", again[1]);
	}

	[Fact]
	public void ok_saves_the_caught_bird_and_the_game_runs_again ()
	{
		string[] seen = play.run (catch_without_gyro + "press button_ok\nwait 10\npress button_menu\n", "--seed", "3", "--no-gyro");
		// The optional 0 is dropped, so cat04 gives "4", matching button_cat4_ph.
		string number = Regex.Match (seen[5], "image_cat sprite cat0?(\\d+)").Groups[1].Value;
		Assert.Contains ("ad: interstitial shown", seen[6]);
		Assert.DoesNotContain ("panel_cat_description", seen[6]);
		Assert.Contains ("sound: ping", seen[7]);
		Assert.Contains ("button_cat" + number + "_ph", seen[8]);
	}

	[Fact]
	public void the_menu_shows_the_collection_and_each_found_bird ()
	{
		// The prefs lines use the key=value form that PlayerPrefs.Open reads.
		string[] seen = play.run ("press button_menu\nwait 10\npress button_cat3_ph\npress button_description_close\npress button_cat11_ph\npress button_back\n", "--prefs", play.prefs ("cat_save_03=1", "cat_save_11=1"));
		// Children print in the order the scene adds them (button_catN, then no_catN), so one of
		// each pair must be hidden.
		Assert.Contains ("panel_center_iphone\n    no_cat1_ph\n    no_cat2_ph\n    button_cat3_ph\n    no_cat4_ph", seen[1]);
		Assert.Contains ("text_coins \"x 3\"", seen[1]);
		Assert.DoesNotContain ("  button_menu\n", seen[1]);
		Assert.DoesNotContain ("sound: ping", seen[2]);
		Assert.Contains ("img_cat_description sprite cat03\n    text_name \"Starlings\"", seen[3]);
		Assert.DoesNotContain ("panel_center_iphone", seen[3]);
		Assert.Contains ("button_cat3_ph", seen[4]);
		Assert.DoesNotContain ("panel_description", seen[4]);
		Assert.Contains ("img_cat_description sprite cat11\n    text_name \"Crow\"", seen[5]);
		Assert.DoesNotContain ("panel_menu_collection", seen[6]);
		Assert.Contains ("  button_menu\n", seen[6]);
	}

	[Fact]
	public void the_rating_prompt_comes_from_the_third_opening_and_yes_opens_the_store ()
	{
		// Seed 6 draws 2, 3, 3 for the first three openings: the second would prompt without the
		// third-opening rule.
		string[] seen = play.run (play.repeat ("press button_menu\npress button_back\n", 3) + "press button_rate_yes\n" + play.repeat ("press button_menu\npress button_back\n", 8), "--seed", "6");
		// Indexes 1 to 4 are the first two openings and closings; index 5 is the third opening,
		// and 7 is the yes.
		Assert.DoesNotContain ("panel_please_rate", string.Concat (seen.Take (5)));
		Assert.Contains ("panel_please_rate\n  button_rate_yes\n  button_rate_no", seen[5]);
		Assert.Contains ("open: market://details?id=com.example.pocket_birds_go", seen[7]);
		Assert.DoesNotContain ("panel_please_rate", string.Concat (seen.Skip (7)));
	}

	[Fact]
	public void a_finished_video_ad_gives_a_ball ()
	{
		// One more than the "x 3" that the menu shows with no saved balls.
		string[] seen = play.run ("press button_menu\npress button_video_ads\n");
		Assert.Contains ("ad: rewardedVideo shown, watched to the end", seen[2]);
		Assert.Contains ("text_coins \"x 4\"", seen[2]);
	}

	[Fact]
	public void the_privacy_button_opens_the_policy ()
	{
		string[] seen = play.run ("press button_menu\npress button_private_policy\n");
		Assert.Contains ("open: https://docs.example/privacy-policy", seen[2]);
	}

	[Fact]
	public void the_device_camera_plays_on_the_background_scaled_for_the_layout ()
	{
		string[] seen = play.run ("screen 1536 2048\n");
		// Index 0 is the default 1080×1920 screen; after the resize, only the third figure
		// changes.
		Assert.Contains ("background device camera playing scale 1.1 0.68 0.61", seen[0]);
		Assert.Contains ("background device camera playing scale 1.1 0.68 0.85", seen[1]);
	}

	[Fact]
	public void the_intro_holds_back_the_ball_until_its_button_closes_it ()
	{
		string[] seen = play.run ("wait 5\npress button_ball_deactive\npress button_start\n");
		Assert.Contains ("panel_intro\n  button_start", seen[1]);
		Assert.DoesNotContain ("button_ball", seen[1]);
		// A refused press runs no frame and prints only this line.
		Assert.Contains ("button_ball_deactive isn't shown, so it can't be pressed", seen[2]);
		Assert.DoesNotContain ("panel_intro", seen[3]);
		Assert.Contains ("button_ball_deactive", seen[3]);
	}

	[Fact]
	public void a_tap_picks_up_a_ball_and_another_can_come ()
	{
		// Seed 17, with one ball, spawns a ball at 6 s and another at 29 s once the first is taken.
		string[] seen = play.run ("wait 7\ntap pball\nwait 25\n", "--seed", "17", "--prefs", play.prefs ("poketballs=1"));
		// After 7 s, the ball from 6 s is in play. The tap makes the count x 2, and 25 s more pass
		// the second spawn at 29 s.
		Assert.Contains ("world: pball(Clone)", seen[1]);
		Assert.Contains ("text_pokeball \"x 1\"", seen[1]);
		Assert.Contains ("text_pokeball \"x 2\"", seen[2]);
		Assert.DoesNotContain ("world: pball(Clone)", seen[2]);
		Assert.Contains ("world: pball(Clone)", seen[3]);
	}

	[Fact]
	public void balls_and_the_collection_survive_a_restart ()
	{
		string prefs = play.prefs ();
		string[] first = play.run (catch_without_gyro + "press button_ok\npress button_menu\npress button_video_ads\n", "--seed", "3", "--no-gyro", "--prefs", prefs);
		// Index 8 is the menu after the video; this picks the caught bird's button from it.
		string found = Regex.Match (first[8], "button_cat\\d+_ph").Value;
		string[] again = play.run ("press button_menu\n", "--prefs", prefs);
		// Three balls: one spent on the catch, one gained from the video.
		Assert.Contains ("text_pokeball \"x 3\"", again[0]);
		Assert.Contains (found, again[1]);
	}
}
