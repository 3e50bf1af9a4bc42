/*
 * Checks game rules by running scripted steps and then asserting on PlayerPrefs, the quality
 * level, UI visibility, scene names and component fields. Many tests set PlayerPrefs keys before
 * loading a scene, because the result depends on values present at load. Several tests assert
 * twice, right after a step and again after more frames, so the order of steps matters.
 */
using System.Reflection;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

// The rules, branches and error paths that those features rest on.
public class RuleTests : GameTest
{
	/// <summary>
	/// Every listed GPU, both Tegra names included, expects level 1. The second half checks that a
	/// stored Setting of 0 overrides that default on the next load.
	/// </summary>
	[Theory]
	[InlineData ("NVIDIA Tegra 3", 1)]
	[InlineData ("NVIDIA Tegra 2", 1)]
	[InlineData ("Stand-in GPU", 1)]
	public void Quality_default_by_gpu (string gpu, int quality)
	{
		Do ("gpu " + gpu, "load 0");
		Assert.Equal (quality, QualitySettings.GetQualityLevel ());
		PlayerPrefs.SetInt ("Setting", 0);
		Do ("load 0");
		Assert.Equal (0, QualitySettings.GetQualityLevel ());
	}

	/// <summary>
	/// Only the three console models are expected to store isOUYA as 1. Any other model leaves 0,
	/// which is also the fallback read when the key is absent.
	/// </summary>
	[Theory]
	[InlineData ("M.O.J.O.", 1)]
	[InlineData ("Xiaomi MiBox", 1)]
	[InlineData ("OUYA Console", 1)]
	[InlineData ("Stand-in Device", 0)]
	public void Consoles_are_detected_by_model (string model, int isOUYA)
	{
		Do ("device " + model, "load 0");
		Assert.Equal (isOUYA, PlayerPrefs.GetInt ("isOUYA", 0));
	}

	[Fact]
	public void Refused_sign_in_stores_2_keeps_nothing_and_hides_share ()
	{
		// GooglePlay starts at 3, the value the signed-in title test uses, so the refused sign-in
		// must overwrite it with 2.
		PlayerPrefs.SetInt ("GooglePlay", 3);
		Do ("signin off", "load 0");
		Assert.Equal (2, PlayerPrefs.GetInt ("GooglePlay", 0));
		Do ("frames", "frames", "press Login Login");
		Assert.False (Shown ("Login") || Shown ("Achievements") || Shown ("Leaderboard"));
		// Two scoring hits and then an obstacle end the run. The end screen must offer
		// MainMenuButton but no ShareButton, and nothing may reach leaderboards or achievements.
		Do ("load DayNeighborhood", "frames", "hit Pinata Score1", "hit Pinata Score1", "hit Pinata Obstacle1", "frames 30");
		Assert.True (Shown ("MainMenuButton"));
		Assert.False (Shown ("ShareButton"));
		Assert.Empty (PlayGamesPlatform.Instance.leaderboards);
		Assert.Empty (PlayGamesPlatform.Instance.achievements);
	}

	[Theory]
	[InlineData ("OUYA")]
	[InlineData ("Amazon Fire")]
	[InlineData ("AFTB")]
	public void Title_hides_Play_Games_on_consoles (string model)
	{
		PlayerPrefs.SetInt ("GooglePlay", 3);
		Do ("device " + model, "frames", "frames");
		// The fallback of 3 makes this check fail if the key was deleted instead of set to 0.
		Assert.Equal (0, PlayerPrefs.GetInt ("GooglePlay", 3));
		Assert.False (Shown ("Login") || Shown ("Achievements") || Shown ("Leaderboard"));
	}

	[Fact]
	public void Title_signed_in_shows_the_two_buttons_and_not_login ()
	{
		PlayerPrefs.SetInt ("GooglePlay", 3);
		Do ("load 0", "frames", "frames");
		Assert.False (Shown ("Login"));
		Assert.True (Shown ("Achievements") && Shown ("Leaderboard"));
	}

	[Theory]
	[InlineData ("Easy Mode", "EasyHighScore", 50, 0.75f, 0.6224f, 0.75f, 2f)]
	[InlineData ("Insane Mode", "InsaneHighScore", 140, 1.75f, 0.222f, 0.24f, 0.8f)]
	public void Each_mode_sets_speeds_and_keeps_its_own_high_score (string mode, string key, float speed, float animation,
		float cooldown, float spawnMin, float spawnMax)
	{
		PlayerPrefs.SetInt (mode, 2);
		// The mode's own key starts at 1, so after a two-point run the HighScore text first shows
		// the old 1 and, one frame later, 2. The shared HighScore key must stay 0.
		PlayerPrefs.SetInt (key, 1);
		Do ("load DayNeighborhood", "frames", "hit Pinata Score1", "frames");
		var input = Get<UserInputScript> ("Pinata");
		Assert.Equal (speed, input.MovementSpeed);
		Assert.Equal (speed, Get<CamMov> ("Camera").camSpeed);
		Assert.Equal (animation, Get<Animator> ("Pinata").speed);
		Assert.Equal (cooldown, input.timeBetweenBursts);
		Assert.Equal (spawnMin, Get<Spawner> ("Spawner").spawnMin);
		Assert.Equal (spawnMax, Get<Spawner> ("Spawner").spawnMax);
		// Both modes expect a magenta score text.
		Assert.Equal (Color.magenta, Get<Text> ("ScoreText").color);
		Do ("hit Pinata Score1", "hit Pinata Obstacle1", "frames 2");
		Assert.Equal ("1", Get<Text> ("HighScore").text);
		Do ("frames");
		Assert.Equal (2, PlayerPrefs.GetInt (key, 0));
		Assert.Equal (0, PlayerPrefs.GetInt ("HighScore", 0));
		Assert.Equal ("2", Get<Text> ("HighScore").text);
	}

	[Fact]
	public void Touch_jumps_and_low_quality_turns_the_jump_particles_off ()
	{
		// A Setting of 0 loads quality level 0. The swipe must still set a JumpTrig trigger while
		// Jump stays hidden.
		PlayerPrefs.SetInt ("Setting", 0);
		Do ("load DayNeighborhood", "frames 30", "swipe 0 0");
		Assert.StartsWith ("JumpTrig", Get<Animator> ("Pinata").trigger);
		Assert.False (Shown ("Jump"));
	}

	[Theory]
	[InlineData ("Restart", "LevelLoad")]
	[InlineData ("MainMenu", "TitleScreen BW")]
	[InlineData ("Store", "StoreLoad")]
	public void End_screen_buttons_load_their_scene (string button, string scene)
	{
		Do ("load DayNeighborhood", "frames", "press Rig " + button, "frames");
		Assert.Equal (scene, Application.loadedLevelName);
	}

	[Fact]
	public void Console_menu_key_acts_while_held_and_muted_resume_stays_silent ()
	{
		// With isOUYA and Mute both 1, holding Menu stops time and the Grain animator for a single
		// frame. The next frame resumes both, yet the volume stays 0 and the listener is not
		// paused.
		PlayerPrefs.SetInt ("isOUYA", 1);
		PlayerPrefs.SetInt ("Mute", 1);
		Do ("load BWNeighborhood", "frames", "hold Menu", "frames");
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (0, Get<Animator> ("Grain").speed);
		Do ("frames");
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, Get<Animator> ("Grain").speed);
		Assert.Equal (0, AudioListener.volume);
		Assert.False (AudioListener.pause);
		// Cancel after releasing Menu must load level 1 without setting quit.
		Do ("release Menu", "hold Cancel", "frames");
		Assert.Equal (1, Application.loadedLevel);
		Assert.False (Host.quit);
	}

	[Theory]
	[InlineData (1250, false)]
	[InlineData (5001, true)]
	public void Aspect_bounds (int width, bool paused)
	{
		Do ("frames", "frames", "screen " + width + " 1000", "frames");
		Assert.Equal (paused, Shown ("Aspect"));
	}

	[Fact]
	public void Short_slow_or_vertical_swipes_do_not_move_the_store ()
	{
		// A 40-pixel swipe is short and the 200-pixel one is vertical. The manual touches then end
		// 200 pixels to the left of the default start only after more than 30 stationary frames,
		// so CurrentItem stays 1.
		Do ("load store", "frames", "swipe -40 0", "swipe 0 -200");
		Input.touches = new[] { new Touch { phase = TouchPhase.Began } };
		Do ("frames");
		Input.touches = new[] { new Touch { phase = TouchPhase.Stationary } };
		Do ("frames 30");
		Input.touches = new[] { new Touch { phase = TouchPhase.Ended, position = new Vector2 (-200, 0) } };
		Do ("frames");
		Assert.Equal (1, StoreScrolling.CurrentItem);
	}

	[Fact]
	public void Console_buys_at_once_and_easy_and_insane_exclude_each_other ()
	{
		// One press buys Easy Mode at 1, shown as Use. A second press sets it to 2 and drops
		// Insane Mode from 2 to 1, and a third returns Easy to 1 and hides UnlockDisabled.
		PlayerPrefs.SetInt ("isOUYA", 1);
		PlayerPrefs.SetInt ("Insane Mode", 2);
		Do ("load store", "frames", "press Easy Mode clickItem");
		Assert.Equal (1, PlayerPrefs.GetInt ("Easy Mode", 0));
		Assert.Equal ("Use", Part ("Easy Mode", "Buy").GetComponent<Text> ().text);
		Assert.True (Part ("Easy Mode", "Activated").activeInHierarchy);
		Assert.True (Part ("Insane Mode", "Activated").GetComponent<Toggle> ().isOn);
		Do ("press Easy Mode clickItem", "frames");
		Assert.Equal (2, PlayerPrefs.GetInt ("Easy Mode", 0));
		Assert.Equal (1, PlayerPrefs.GetInt ("Insane Mode", 0));
		Assert.False (Part ("Insane Mode", "Activated").GetComponent<Toggle> ().isOn);
		Assert.True (Shown ("UnlockDisabled"));
		Do ("press Easy Mode clickItem", "frames");
		Assert.Equal (1, PlayerPrefs.GetInt ("Easy Mode", 0));
		Assert.False (Part ("Easy Mode", "Activated").GetComponent<Toggle> ().isOn);
		Assert.False (Shown ("UnlockDisabled"));
	}

	[Fact]
	public void A_finished_ad_buys_the_item ()
	{
		// The field is private and static, so it is set by reflection with a null target. The
		// finally block resets it even if an assertion throws, so later tests see it unset.
		var ready = typeof (Advertisement).GetField ("ready", BindingFlags.NonPublic | BindingFlags.Static);
		ready.SetValue (null, true);
		try {
			Do ("load store", "frames", "press Easy Mode clickItem");
			Assert.Equal (1, PlayerPrefs.GetInt ("Easy Mode", 0));
			Assert.Equal ("Use", Part ("Easy Mode", "Buy").GetComponent<Text> ().text);
		} finally {
			ready.SetValue (null, false);
		}
	}
}
