/*
 * Each test feeds play.run a command script and checks the printed parts by index, where seen[n]
 * holds the output after command n. Tests starting with owl_ahead put their own commands from
 * index 4 onward.
 */
using System.Linq;
using Xunit;

/// <summary>
/// The rules that the jobs rest on, where a fault would hide.
/// </summary>
public class rules
{
	[Fact]
	public void the_aim_window_is_8_degrees_either_side_and_3_to_25_degrees_below ()
	{
		// Commands 4 and 5 sit inside the window near its corners. Commands 6 to 9 each step just
		// past one edge: pitch 2.5, pitch 25.5, yaw 108.5 and yaw 91.5.
		string[] seen = play.run (play.owl_ahead + "turn 3.5 107.5\nturn 24.5 92.5\nturn 2.5 100\nturn 25.5 100\nturn 10 108.5\nturn 10 91.5\n", "--seed", "3");
		Assert.Contains ("world: Owl(Clone) pitch 0, yaw 100", seen[3]);
		Assert.Contains ("button_ball_active", seen[4]);
		Assert.Contains ("button_ball_active", seen[5]);
		foreach (string outside in seen.Skip (6))
		{
			Assert.Contains ("button_ball_deactive", outside);
		}
	}

	[Fact]
	public void leaving_the_aim_window_cancels_the_throw ()
	{
		// seen[6] follows the wait during the throw. seen[8] follows the wait after turning 20
		// degrees away.
		string[] seen = play.run (play.owl_ahead + "turn 10 100\npress button_ball_active\nwait 2\nturn 10 120\nwait 4\nturn 10 100\n", "--seed", "3");
		Assert.Contains ("  ray_effect", seen[6]);
		Assert.DoesNotContain ("panel_cat_description", seen[8]);
		Assert.Contains ("world: Owl(Clone)", seen[8]);
		Assert.Contains ("text_pokeball \"x 3\"", seen[8]);
		Assert.DoesNotContain ("ray_effect", seen[8]);
		Assert.Contains ("button_ball_active", seen[9]);
	}

	[Fact]
	public void no_bird_comes_without_a_ball ()
	{
		string[] seen = play.run ("wait 200\n", "--seed", "3", "--prefs", play.prefs ("poketballs=0"));
		Assert.Contains ("text_pokeball \"x 0\"", seen[1]);
		Assert.DoesNotContain ("You met the bird", seen[1]);
		// The lookahead allows only world objects whose names start with pball.
		Assert.DoesNotMatch ("world: (?!pball)", seen[1]);
	}

	[Fact]
	public void a_tablet_screen_shows_the_tablet_grid ()
	{
		string[] seen = play.run ("screen 1536 2048\npress button_menu\n", "--prefs", play.prefs ("cat_save_03=1"));
		Assert.Contains ("panel_center_ipad\n    no_cat1_pad\n    no_cat2_pad\n    button_cat3_pad\n    no_cat4_pad", seen[2]);
		Assert.DoesNotContain ("panel_center_iphone", seen[2]);
	}

	[Fact]
	public void a_declined_rating_prompt_never_returns_even_after_a_restart ()
	{
		string prefs = play.prefs ();
		// seen[5] follows the third button_menu press. Skip(7) starts at the output of
		// button_rate_no.
		string[] seen = play.run (play.repeat ("press button_menu\npress button_back\n", 3) + "press button_rate_no\n" + play.repeat ("press button_menu\npress button_back\n", 4), "--seed", "6", "--prefs", prefs);
		Assert.Contains ("panel_please_rate", seen[5]);
		Assert.DoesNotContain ("panel_please_rate", string.Concat (seen.Skip (7)));
		// The same prefs file is reused, so the refusal must have been saved there.
		string[] again = play.run (play.repeat ("press button_menu\npress button_back\n", 8), "--seed", "6", "--prefs", prefs);
		Assert.DoesNotContain ("panel_please_rate", string.Concat (again));
	}
}
