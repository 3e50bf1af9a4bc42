// The scenes of the build list, built as Unity loads them from scene files: only the objects that the scripts look up or
// act on, with their tags, components and Inspector values.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// The array order is the build order that Host.levels takes: "load 0" builds Loading and "load
	/// 2" builds LevelLoad, and Host.EndFrame turns a name into its index.
	/// </summary>
	public static readonly string[] Levels = { "Loading", "TitleScreen BW", "LevelLoad", "DayNeighborhood", "BWNeighborhood",
		"LavaWorld", "StoreLoad", "store", "Settings", "LoadingGoogle" };

	/// <summary>
	/// Items and UnlockLevels are read in step by index: entry i becomes store item i + 1 with
	/// unlockLevel UnlockLevels[i], so Lava World, at index 3, is item 4 with 15.
	/// </summary>
	static readonly string[] Items = { "Easy Mode", "Insane Mode", "Classic Film", "Lava World", "Star", "Lil Green Robot",
		"Pegasus", "Pig/Cow", "Coming Soon" };
	static readonly int[] UnlockLevels = { 0, 10, 5, 15, 3, 6, 8, 12, 10000 };

	/// <summary>
	/// Host.EndFrame calls this after removing the old scene's unkept top-level objects, and
	/// awakens everything afterwards; DayNeighborhood, BWNeighborhood and LavaWorld all fall to the
	/// default case.
	/// </summary>
	public static void Build (string level)
	{
		Console.WriteLine ("scene " + level);
		switch (level) {
		case "Loading": Make ("Loading").AddComponent<Loading> (); break;
		case "LoadingGoogle": Make ("LoadingGoogle").AddComponent<LoadingGoogle> (); break;
		case "LevelLoad": Make ("LevelLoad").AddComponent<LevelLoad> (); break;
		case "StoreLoad": Make ("StoreLoad").AddComponent<LoadStore> (); break;
		case "TitleScreen BW": Title (); break;
		case "store": Store (); break;
		case "Settings": SettingsScreen (); break;
		default: Level (level); break;
		}
	}

	/// <summary>
	/// The GameObject constructor puts the object into Host.objects; a parent makes it a child that
	/// is removed with the parent and hidden while the parent is inactive.
	/// </summary>
	static GameObject Make (string name, string tag = "Untagged", GameObject parent = null)
	{
		var o = new GameObject (name) { tag = tag };
		if (parent != null) o.transform.parent = parent.transform;
		return o;
	}

	/// <summary>
	/// This overload also places the object and adds a BoxCollider, so the "hit" command hands the
	/// other side a collider instead of null.
	/// </summary>
	static GameObject Make (string name, string tag, Vector3 position)
	{
		var o = Make (name, tag);
		o.transform.position = position;
		o.AddComponent<BoxCollider> ();
		return o;
	}

	// The pause screen and the aspect notice of every playable scene.
	static void PauseAndAspect (Animator grain = null)
	{
		Make ("Pause", "Pause");
		Make ("Aspect", "Aspect");
		var handlers = Make ("Handlers");
		// grainAnim stays null outside BWNeighborhood, the only level that passes an Animator.
		handlers.AddComponent<PauseAndExitHandler> ().grainAnim = grain;
		handlers.AddComponent<AspectHandler> ();
	}

	static void Title ()
	{
		var radio = Make ("Radio", "Radio");
		radio.AddComponent<AudioSource> ().Play ();
		radio.AddComponent<AudioKeeperScript> ();
		Make ("MainMenu").AddComponent<MainMenu> ();
		Make ("Login", "GoogleButton").AddComponent<GooglePlayServices> ();
		Make ("Achievements", "Achievements");
		Make ("Leaderboard", "Score");
		PauseAndAspect ();
	}

	static void Level (string level)
	{
		var pinata = Make ("Pinata", "Player");
		pinata.AddComponent<UserInputScript> ().MovementSpeed = 90;
		var switcher = pinata.AddComponent<CharSwitcher> ();
		switcher.Star = new Mesh { name = "Star" };
		switcher.Android = new Mesh { name = "Android" };
		switcher.Pegasus = new Mesh { name = "Pegasus" };
		switcher.Pig = new Mesh { name = "Pig" };
		pinata.AddComponent<Animator> ();
		pinata.AddComponent<Rigidbody> ();
		// Horse is the starting mesh, and the tests expect it when no character is selected.
		pinata.AddComponent<MeshFilter> ().mesh = new Mesh { name = "Horse" };
		// The box starts on and the sphere off; being added first, the box is what
		// GetComponent<Collider>, and so "hit", returns for the piñata.
		pinata.AddComponent<BoxCollider> ();
		pinata.AddComponent<SphereCollider> ().enabled = false;
		// Jump is a child of the piñata, so it is removed with it.
		Make ("Jump", "Explosion", pinata).AddComponent<ParticleSystem> ();
		var jumpAudio = Make ("JumpAudio", "JumpAudio");
		jumpAudio.AddComponent<AudioSource> ();
		jumpAudio.AddComponent<JumpAudio> ();

		var spawner = Make ("Spawner", "Spawner");
		spawner.transform.position = new Vector3 (0, 0, 150);
		var pool = spawner.AddComponent<Spawner> ().ThingsToSpawn;
		// The pool starts with five entries, Obstacle1 to Obstacle4 and then Enemy, all parked at
		// y -50.
		for (int i = 1; i <= 4; i++) pool.Add (Make ("Obstacle" + i, "Obstacle", new Vector3 (0, -50, 0)));
		var enemy = Make ("Enemy", "Obstacle", new Vector3 (10, -50, 0));
		enemy.AddComponent<EnemyChase> ();
		pool.Add (enemy);
		Make ("EnemyTrigger", "EnemyTrigger", new Vector3 (0, 0, 120));
		Make ("Score1", "Score", new Vector3 (0, 0, 40));
		Make ("Score2", "Score", new Vector3 (0, 0, 80));
		Make ("Road1", "Road", new Vector3 (0, 0, 0));
		Make ("Road2", "Road", new Vector3 (0, 0, 120));
		Make ("Deconstructor", "Untagged", new Vector3 (0, 0, -40)).AddComponent<DecontrutorScript> ();
		Make ("EndParticles", "Untagged", Make ("EndGame", "EndGame")).AddComponent<ParticleSystem> ();
		var camera = Make ("Camera");
		camera.transform.position = new Vector3 (0, 10, -20);
		camera.AddComponent<CamMov> ();

		// Continue, GameOver, HighScore and the three buttons are children of Rig, so hiding Rig
		// hides them all and removing it removes them.
		var rig = Make ("Rig");
		rig.AddComponent<EndgameFollow> ().PinataBody = pinata;
		Make ("Continue", "Continue", rig).AddComponent<Animator> ();
		var gameOver = Make ("GameOver", "GameOver", rig);
		gameOver.AddComponent<Text> ().text = "Game Over";
		gameOver.AddComponent<GameIsOver> ();
		var highScore = Make ("HighScore", "HighScore", rig);
		highScore.AddComponent<Text> ();
		highScore.AddComponent<HighScore> ();
		foreach (var button in new[] { "MainMenuButton", "ShareButton", "StoreButton" }) Make (button, button, rig);
		var score = Make ("ScoreText");
		score.AddComponent<Text> ();
		score.AddComponent<ScoreKeeper> ();

		var look = Make ("Look").AddComponent<BWTextureChanger> ();
		look.Obstacles = new Material { name = "Obstacles" };
		look.BW = new Texture { name = "BW" };
		look.Colored = new Texture { name = "Colored" };
		PauseAndAspect (level == "BWNeighborhood" ? Make ("Grain").AddComponent<Animator> () : null);
	}

	static void Store ()
	{
		// ScrollRect, RectTransform, StoreScrolling and SwipeDetect share one object, so each can
		// reach the others through GetComponent.
		var scroll = Make ("Scroll");
		scroll.AddComponent<ScrollRect> ();
		scroll.AddComponent<RectTransform> ();
		var scrolling = scroll.AddComponent<StoreScrolling> ();
		scrolling.itemWidth = 400;
		scrolling.numOfItems = Items.Length;
		scroll.AddComponent<SwipeDetect> ();
		var content = Make ("Content", "Untagged", scroll);
		content.AddComponent<RectTransform> ();
		content.AddComponent<Resizer> ().itemWidth = 400;
		Make ("UnlockDisabled", "UnlockDisabled");
		for (int i = 0; i < Items.Length; i++) {
			var item = Make (Items[i], "Untagged", content);
			var script = item.AddComponent<ItemScripts> ();
			// ItemInStore counts from 1, and Difficulty is true only for the first two entries,
			// Easy Mode and Insane Mode.
			script.ItemInStore = i + 1;
			script.ItemName = Items[i];
			script.unlockLevel = UnlockLevels[i];
			script.Difficulty = i < 2;
			// Each part's text starts as its own name until a script writes it; the tests' Part
			// helper finds these children by tag.
			foreach (var part in new[] { "Lock", "ProductName", "Buy" }) Make (part, part, item).AddComponent<Text> ().text = part;
			Make ("Activated", "Activated", item).AddComponent<Toggle> ();
		}
		var internet = Make ("InternetRequired");
		var text = internet.AddComponent<Text> ();
		text.text = "Internet required";
		// Alpha 0 makes the notice start invisible while it is still active.
		text.color = new Color (1, 1, 1, 0);
		internet.AddComponent<InternetRequired> ();
		Make ("Merch").AddComponent<MerchFollow> ().StoreMenu = scroll;
		PauseAndAspect ();
	}

	static void SettingsScreen ()
	{
		foreach (var tag in new[] { "Setting1", "Setting2", "Setting3", "GoogleButton", "SoundLines" }) Make (tag, tag);
		Make ("Settings").AddComponent<Settings> ();
		PauseAndAspect ();
	}
}
