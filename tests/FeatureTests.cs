/*
 * xUnit tests that play the game through the same command lines as the example program, then check
 * the engine classes' state, PlayerPrefs and console output. The GameTest constructor sends
 * Console output to a StringWriter and calls Program.Start, so each test begins with a reset host
 * and the Loading scene built but not yet run. Dispose then fails the test if the output holds
 * "Exception". Host, Time, PlayerPrefs and Console are process-wide statics, so parallel runs are
 * turned off. Prefs a test sets before its first load are in place before that scene's scripts are
 * awakened.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using GooglePlayGames;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// Each test starts the game as the example does, and fails when a script logs an exception.
public abstract class GameTest : IDisposable
{
	/// <summary>
	/// Holds every line that the game, the engine classes and Program.Do print during one test.
	/// </summary>
	readonly StringWriter output = new StringWriter ();

	protected GameTest ()
	{
		Console.SetOut (output);
		Program.Start ();
	}

	/// <summary>
	/// Do's catch prints type names such as FormatException and Host.Send prints the whole
	/// exception, so either one puts "Exception" into the output and fails the test.
	/// </summary>
	public void Dispose () { Assert.DoesNotContain ("Exception", Output); }

	protected string Output { get { return output.ToString (); } }

	protected static void Do (params string[] lines) { foreach (var line in lines) Program.Do (line); }

	protected static GameObject Find (string name) { return Program.Find (name); }

	/// <summary>
	/// Find returns null for a name that no object has, so a wrong name ends in a
	/// NullReferenceException.
	/// </summary>
	protected static T Get<T> (string name) { return Find (name).GetComponent<T> (); }

	/// <summary>
	/// activeInHierarchy counts an object as hidden when any of its ancestors is inactive.
	/// </summary>
	protected static bool Shown (string name) { return Find (name).activeInHierarchy; }

	// A store item's child with that tag.
	protected static GameObject Part (string item, string tag)
	{
		// Searches direct children only; First throws when no child has the tag.
		return Find (item).transform.Cast<Transform> ().First (t => t.gameObject.tag == tag).gameObject;
	}
}

// One test for each thing the game does.
public class FeatureTests : GameTest
{
	[Fact]
	public void Start_applies_quality_mute_console_and_signs_in_again ()
	{
		// Both prefs are set before "load 0" builds Loading again, so they are in place when that
		// scene's scripts run.
		PlayerPrefs.SetInt ("Mute", 1);
		PlayerPrefs.SetInt ("GooglePlay", 3);
		Do ("gpu NVIDIA Tegra K1", "device Razer Forge", "load 0");
		Assert.Equal (2, QualitySettings.GetQualityLevel ());
		Assert.Equal (0, AudioListener.volume);
		Assert.Equal (1, PlayerPrefs.GetInt ("isOUYA", 0));
		Assert.True (PlayGamesPlatform.Instance.signedIn);
		Assert.Same (PlayGamesPlatform.Instance, Social.Active);
		Do ("frames");
		Assert.Equal ("TitleScreen BW", Application.loadedLevelName);
	}

	/// <summary>
	/// With the account allowed, the stored GooglePlay value is expected to be 3; with it refused,
	/// 2.
	/// </summary>
	[Theory]
	[InlineData ("on", 3)]
	[InlineData ("off", 2)]
	public void Start_with_sign_in_always_signs_in (string account, int stored)
	{
		PlayerPrefs.SetInt ("Mute", 1);
		Do ("gpu NVIDIA Tegra K1", "signin " + account, "load LoadingGoogle");
		Assert.Equal (2, QualitySettings.GetQualityLevel ());
		Assert.Equal (0, AudioListener.volume);
		Assert.Equal (stored, PlayerPrefs.GetInt ("GooglePlay", 0));
		Do ("frames");
		Assert.Equal ("TitleScreen BW", Application.loadedLevelName);
	}

	[Fact]
	public void Title_menu_keeps_one_radio_through_settings_and_destroys_it_to_play ()
	{
		// The first frame leaves Loading for the title, and the second gives the title scripts
		// their Start.
		Do ("frames", "frames");
		var radio = Find ("Radio");
		Do ("press MainMenu Settings", "frames");
		Assert.Equal ("Settings", Application.loadedLevelName);
		// radio != null uses Object's operator, which treats a destroyed object as null.
		Assert.True (radio != null && radio.GetComponent<AudioSource> ().isPlaying);
		Do ("press Settings Back", "frames", "frames");
		Assert.Same (radio, Assert.Single (Host.objects, o => o.name == "Radio"));
		Do ("press MainMenu Begin", "frames");
		// The same reference now compares equal to null because Remove marked it destroyed.
		Assert.True (radio == null);
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void Play_Games_login_shows_leaderboard_and_achievements ()
	{
		Do ("frames", "frames");
		Assert.True (Shown ("Login"));
		Assert.False (Shown ("Achievements") || Shown ("Leaderboard"));
		// press calls the public Login method on every script of the object named Login.
		Do ("press Login Login");
		Assert.Equal (3, PlayerPrefs.GetInt ("GooglePlay", 0));
		Assert.False (Shown ("Login"));
		Assert.True (Shown ("Achievements") && Shown ("Leaderboard"));
		Do ("press Login Leaderboard", "press Login AchievementsButton");
		Assert.Contains ("Leaderboards:", Output);
		Assert.Contains ("Achievements:", Output);
	}

	[Fact]
	public void Level_loader_picks_active_levels_and_characters ()
	{
		// Five items are owned with value 2 and Pegasus with value 1; the expected set of
		// characters has no Pegasus.
		foreach (var item in new[] { "Classic Film", "Lava World", "Star", "Lil Green Robot", "Pig/Cow" }) PlayerPrefs.SetInt (item, 2);
		PlayerPrefs.SetInt ("Pegasus", 1);
		var levels = new SortedSet<string> ();
		var characters = new SortedSet<string> ();
		// The loads are repeated a hundred times so that each level and character the picks allow
		// is seen.
		for (int i = 0; i < 100; i++) {
			Do ("load 2", "frames");
			levels.Add (Application.loadedLevelName);
			characters.Add (PlayerPrefs.GetString ("SelectedCharacter", ""));
		}
		Assert.Equal (new[] { "BWNeighborhood", "DayNeighborhood", "LavaWorld" }, levels);
		Assert.Equal (new[] { "Android", "Horse", "Pig", "Star" }, characters);
	}

	[Fact]
	public void Pinata_runs_with_the_camera_and_jumps_once_the_cooldown_passed ()
	{
		Do ("load DayNeighborhood", "frames");
		var pinata = Find ("Pinata").transform;
		var camera = Find ("Camera").transform;
		float start = pinata.position.z, cameraStart = camera.position.z;
		Do ("hold Explode", "frames 20");
		// 90 units a second × 0.02 s a frame × 20 frames = 36 units forward for both the piñata
		// and the camera, checked to two decimals.
		Assert.Equal (start + 90 * 0.02f * 20, pinata.position.z, 2);
		Assert.Equal (cameraStart + 90 * 0.02f * 20, camera.position.z, 2);
		Assert.Equal (pinata.position.z, Find ("Rig").transform.position.z);
		// With Explode held, no jump has happened after 20 frames (0.4 s), but one has within 10
		// more.
		Assert.Null (Get<Animator> ("Pinata").trigger);
		Do ("frames 10");
		Assert.StartsWith ("JumpTrig", Get<Animator> ("Pinata").trigger);
		Assert.True (Get<AudioSource> ("JumpAudio").isPlaying);
		Assert.True (Get<ParticleSystem> ("Jump").isPlaying);
	}

	[Fact]
	public void Score_triggers_count_and_colour_the_score ()
	{
		// With a stored best of 1, a score equal to it is expected magenta and a score above it
		// red.
		PlayerPrefs.SetInt ("HighScore", 1);
		Do ("load DayNeighborhood", "frames", "hit Pinata Score1", "frames");
		Assert.Equal ("1", Get<Text> ("ScoreText").text);
		Assert.Equal (Color.magenta, Get<Text> ("ScoreText").color);
		Do ("hit Pinata Score2", "frames");
		Assert.Equal ("2", Get<Text> ("ScoreText").text);
		Assert.Equal (Color.red, Get<Text> ("ScoreText").color);
		// Two hits in one frame are expected to give 2, shown white in the black-and-white level.
		Do ("load BWNeighborhood", "frames", "hit Pinata Score1", "hit Pinata Score1", "frames");
		Assert.Equal ("2", Get<Text> ("ScoreText").text);
		Assert.Equal (new Color (1, 1, 1, 1), Get<Text> ("ScoreText").color);
	}

	[Fact]
	public void Selected_character_sets_mesh_scale_and_colliders ()
	{
		// No frame runs here, so the mesh is already set once the load has awakened the scripts.
		Do ("load DayNeighborhood");
		Assert.Equal ("Horse", Get<MeshFilter> ("Pinata").mesh.name);
		PlayerPrefs.SetString ("SelectedCharacter", "Star");
		Do ("load DayNeighborhood");
		Assert.Equal ("Star", Get<MeshFilter> ("Pinata").mesh.name);
		Assert.Equal (1.82f, Find ("Pinata").transform.localScale.x);
		Assert.False (Get<BoxCollider> ("Pinata").enabled);
		Assert.True (Get<SphereCollider> ("Pinata").enabled);
		PlayerPrefs.SetString ("SelectedCharacter", "Android");
		Do ("load DayNeighborhood");
		Assert.Equal ("Android", Get<MeshFilter> ("Pinata").mesh.name);
		Assert.Equal (new Vector3 (6, 2.75f, 10), Get<BoxCollider> ("Pinata").size);
		PlayerPrefs.SetString ("SelectedCharacter", "Pegasus");
		Do ("load DayNeighborhood");
		Assert.Equal ("Pegasus", Get<MeshFilter> ("Pinata").mesh.name);
		PlayerPrefs.SetString ("SelectedCharacter", "Pig");
		Do ("load DayNeighborhood");
		Assert.Equal ("Pig", Get<MeshFilter> ("Pinata").mesh.name);
		Assert.Equal (2f, Find ("Pinata").transform.localScale.y);
		Assert.Equal (new Vector3 (0, -0.74f, 2.09f), Get<BoxCollider> ("Pinata").center);
	}

	[Fact]
	public void Obstacles_spawn_return_to_the_pool_and_the_enemy_charges ()
	{
		Do ("load DayNeighborhood", "frames");
		var pool = Get<Spawner> ("Spawner").ThingsToSpawn;
		// Of the five pooled objects, one is expected out at the spawner's z of 150 after the
		// first frame.
		Assert.Equal (4, pool.Count);
		Assert.Single (Host.objects, o => o.tag == "Obstacle" && o.transform.position.z == 150);
		// 101 frames are 2.02 s; two or three objects are expected to be left in the pool.
		Do ("frames 101");
		Assert.InRange (pool.Count, 2, 3);
		// Hitting the Deconstructor is expected to move Road1 to x -240 and put Obstacle1 back at
		// the end of the pool.
		Do ("hit Deconstructor Road1", "hit Deconstructor Obstacle1");
		Assert.Equal (-240, Find ("Road1").transform.position.x);
		Assert.Equal (Find ("Obstacle1"), pool.Last ());
		var enemy = Find ("Enemy").transform;
		float x = enemy.position.x;
		Do ("hit Enemy EnemyTrigger", "frames");
		// One frame after the trigger, the enemy is expected to be 90 / 200 = 0.45 units further
		// left.
		Assert.Equal (x - 90 / 200f, enemy.position.x, 3);
	}

	[Fact]
	public void Obstacle_material_takes_the_texture_of_the_level ()
	{
		Do ("load BWNeighborhood", "frames");
		Assert.Equal ("BW", Get<BWTextureChanger> ("Look").Obstacles.mainTexture.name);
		Do ("load DayNeighborhood", "frames");
		Assert.Equal ("Colored", Get<BWTextureChanger> ("Look").Obstacles.mainTexture.name);
	}

	[Fact]
	public void Game_over_shows_the_end_screens_and_reports_the_score ()
	{
		PlayerPrefs.SetInt ("GooglePlay", 3);
		// GooglePlay 3 and the second "load 0" sign in first, so the end-of-run reports reach
		// PlayGamesPlatform; the hit on Obstacle1 ends the run.
		Do ("load 0", "load DayNeighborhood", "frames", "hit Pinata Score1", "hit Pinata Score2", "hit Pinata Obstacle1", "frames");
		// Find returns null because Remove took the destroyed piñata out of Host.objects.
		Assert.Null (Find ("Pinata"));
		Assert.True (Get<Spawner> ("Spawner").isDead);
		Assert.True (Get<ParticleSystem> ("EndParticles").isPlaying);
		float camera = Find ("Camera").transform.position.z, rig = Find ("Rig").transform.position.z;
		Do ("frames 2");
		Assert.Equal (camera, Find ("Camera").transform.position.z);
		Assert.Equal (rig, Find ("Rig").transform.position.z);
		Assert.True (Shown ("GameOver") && Shown ("HighScore"));
		Assert.False (Shown ("Continue") || Shown ("MainMenuButton"));
		Assert.Equal ("2", Get<Text> ("HighScore").text);
		Assert.Equal (2, PlayerPrefs.GetInt ("HighScore", 0));
		// The buttons are expected after 25 more frames (0.5 s); after 80 more (1.6 s), the game
		// is expected to be paused at time scale 0.
		Do ("frames 25");
		Assert.True (Shown ("Continue") && Shown ("MainMenuButton") && Shown ("StoreButton") && Shown ("ShareButton"));
		Assert.Equal ("Highlighted", Get<Animator> ("Continue").trigger);
		Assert.Equal (1, Time.timeScale);
		Do ("frames 80");
		Assert.Equal (0, Time.timeScale);
		var games = PlayGamesPlatform.Instance;
		// PlayGamesPlatform keeps each board's best score and each achievement's summed steps or
		// last progress for this run.
		Assert.Equal (2, games.leaderboards["YOUR_LEADERBOARD_ID_NORMAL"]);
		Assert.Equal (100, games.achievements["YOUR_ACHIEVEMENT_ID_FIRST_JUMP"]);
		Assert.Equal (2, games.achievements["YOUR_ACHIEVEMENT_ID_TURBO"]);
		// Share is expected to open the leaderboard view, whose lines go to the output.
		Do ("press GameOver Share");
		Assert.Contains ("YOUR_LEADERBOARD_ID_NORMAL 2", Output);
		Do ("press Rig Restart", "frames");
		Assert.Equal (2, Application.loadedLevel);
	}

	[Fact]
	public void Jump_sound_flag_plays_the_jump_audio_once ()
	{
		Do ("load DayNeighborhood", "frames");
		// JumpSFX is a static flag, so the test sets it directly and expects it to be cleared
		// after one frame.
		JumpAudio.JumpSFX = true;
		Do ("frames");
		Assert.True (Get<AudioSource> ("JumpAudio").isPlaying);
		Assert.False (JumpAudio.JumpSFX);
	}

	[Fact]
	public void Menu_key_pauses_submit_resumes_and_cancel_quits_the_title ()
	{
		// Hold marks Menu as down only on the next frame; later frames see it as held.
		Do ("frames", "frames", "hold Menu", "frames", "frames");
		Assert.Equal (0, Time.timeScale);
		Assert.True (Shown ("Pause"));
		Assert.Equal (0, AudioListener.volume);
		Assert.True (AudioListener.pause);
		Do ("release Menu", "hold Submit", "frames");
		Assert.Equal (1, Time.timeScale);
		Assert.False (Shown ("Pause"));
		Assert.Equal (1, AudioListener.volume);
		Assert.False (AudioListener.pause);
		// Leaving a paused level brings the sound back, and a held Cancel does not quit the title too.
		Do ("release Submit", "load DayNeighborhood", "frames", "hold Menu", "frames", "release Menu", "hold Cancel", "frames", "frames");
		Assert.Equal (1, Application.loadedLevel);
		Assert.False (Host.quit);
		Assert.Equal (1, AudioListener.volume);
		Assert.False (AudioListener.pause);
		// Releasing and holding Cancel again gives a new down frame, which is expected to quit
		// from the title.
		Do ("release Cancel", "hold Cancel", "frames");
		Assert.True (Host.quit);
	}

	[Fact]
	public void Square_screen_pauses_with_the_notice_until_back_in_range ()
	{
		// 1000 × 1000 is a square 1:1 screen; 1920 × 1080 returns it to 16:9.
		Do ("frames", "frames", "screen 1000 1000", "frames");
		Assert.True (Shown ("Aspect"));
		Assert.Equal (0, Time.timeScale);
		Assert.True (AudioListener.pause);
		Do ("screen 1920 1080", "frames");
		Assert.False (Shown ("Aspect"));
		Assert.Equal (1, Time.timeScale);
		Assert.False (AudioListener.pause);
	}

	[Fact]
	public void Store_browses_by_swipe_and_click_and_goes_back ()
	{
		Do ("frames", "frames", "press MainMenu Store", "frames");
		Assert.Equal ("StoreLoad", Application.loadedLevelName);
		Assert.Null (Find ("Radio"));
		Do ("frames", "frames");
		Assert.Equal ("store", Application.loadedLevelName);
		Assert.Equal (new Vector2 (4000, 0), Get<RectTransform> ("Content").sizeDelta);
		Assert.Equal (new Vector2 (800, 1080), Get<RectTransform> ("Scroll").sizeDelta);
		// A swipe of -100, to the left, moves from item 1 to item 2; two rightward swipes are then
		// expected to stop at item 1.
		Do ("swipe -100 0");
		Assert.Equal (2, StoreScrolling.CurrentItem);
		Do ("swipe 100 0", "swipe 100 0", "frames");
		Assert.Equal (1, StoreScrolling.CurrentItem);
		Do ("press Pegasus clickItem", "frames 100");
		Assert.Equal (7, StoreScrolling.CurrentItem);
		// 0.75 is (7 - 1) / (9 - 1): item 7 of the nine store items, as a fraction of the scroll.
		Assert.Equal (0.75f, Get<ScrollRect> ("Scroll").horizontalNormalizedPosition, 3);
		Do ("press Star selectItem");
		Assert.Equal (5, StoreScrolling.CurrentItem);
		// From item 9, Coming Soon, a further left swipe stays at 9.
		Do ("press Coming Soon selectItem", "swipe -100 0", "frames");
		Assert.Equal (9, StoreScrolling.CurrentItem);
		Find ("Scroll").transform.position = new Vector3 (5, 0, 0);
		Do ("frames");
		Assert.Equal (5, Find ("Merch").transform.position.x);
		Do ("press Scroll Back", "frames");
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void Store_items_unlock_by_high_score_and_need_an_ad_to_buy ()
	{
		PlayerPrefs.SetInt ("HighScore", 3);
		PlayerPrefs.SetInt ("InsaneHighScore", 10);
		Do ("load store", "frames");
		// Insane Mode's unlock level of 10 equals the stored InsaneHighScore; Lava World's 15 is
		// above both stored scores.
		Assert.False (Part ("Insane Mode", "Lock").activeInHierarchy);
		Assert.Equal ("Insane Mode", Part ("Insane Mode", "ProductName").GetComponent<Text> ().text);
		Assert.Equal ("Jump 15 Items in One Go to Unlock!", Part ("Lava World", "Lock").GetComponent<Text> ().text);
		Assert.False (Part ("Lava World", "Buy").activeInHierarchy);
		Assert.Equal ("More Coming Soon", Part ("Coming Soon", "Lock").GetComponent<Text> ().text);
		// No ad is ever ready here, so clicking is expected to show the notice at full alpha, fade
		// it within 100 frames, and buy nothing.
		Do ("press Star clickItem", "press Star clickItem", "frames");
		Assert.Equal (1, Get<Text> ("InternetRequired").color.a);
		Do ("frames 100");
		Assert.Equal (0, Get<Text> ("InternetRequired").color.a);
		Assert.Equal (0, PlayerPrefs.GetInt ("Star", 0));
		Assert.False (Part ("Star", "Activated").activeInHierarchy);
	}

	[Fact]
	public void Settings_set_quality_mute_and_sign_out ()
	{
		PlayerPrefs.SetInt ("GooglePlay", 3);
		Do ("load 0", "load Settings", "frames");
		Assert.True (Shown ("Setting2") && Shown ("GoogleButton") && Shown ("SoundLines"));
		Assert.False (Shown ("Setting1") || Shown ("Setting3"));
		Do ("press Settings Low");
		Assert.Equal (0, PlayerPrefs.GetInt ("Setting", 1));
		Assert.Equal (0, QualitySettings.GetQualityLevel ());
		Assert.True (Shown ("Setting1"));
		Assert.False (Shown ("Setting2"));
		Do ("press Settings High");
		Assert.Equal (2, QualitySettings.GetQualityLevel ());
		Assert.True (Shown ("Setting3"));
		Do ("press Settings Mute");
		Assert.Equal (1, PlayerPrefs.GetInt ("Mute", 0));
		Assert.False (Shown ("SoundLines"));
		Assert.Equal (0, AudioListener.volume);
		Do ("press Settings Mute");
		Assert.Equal (0, PlayerPrefs.GetInt ("Mute", 1));
		Assert.Equal (1, AudioListener.volume);
		Do ("press Settings SignOut");
		// Signing out is expected to store GooglePlay 1 and hide the sign-in button.
		Assert.Equal (1, PlayerPrefs.GetInt ("GooglePlay", 0));
		Assert.False (Shown ("GoogleButton"));
		Assert.False (PlayGamesPlatform.Instance.signedIn);
		Do ("press Settings Back", "frames");
		Assert.Equal (1, Application.loadedLevel);
	}
}
