// The host's part, played on the stand-in for Unity (stubs/UnityEngine): it builds each level in code
// from the game's classes, as the Unity editor's scenes would, reads typed commands, runs frames and
// prints what the game shows.
using System;
using UnityEngine;

/// <summary>
/// Builds every level's objects in code and drives the game from typed commands. Main hands Build
/// to Host.build, so each Host.Load, the first one for level 0 and any later one the game asks for,
/// clears the scene and calls Build to recreate it. Make and Body produce either objects placed in
/// Host.objects, which receive frame messages, or templates kept outside it that are only handed to
/// game components as fields. After each command Main runs the requested frames through Run, then
/// Show prints what the last frame drew, the played list since the previous Show and the objects in
/// view.
/// </summary>
public static class Program
{
	/// <summary>
	/// Starts at -1 so the first Show after loading level 0 prints its level line; later it is
	/// printed only when the loaded level changes.
	/// </summary>
	static int shownLevel = -1;

	/// <summary>
	/// Every object gets a Renderer, so it can be drawn, listed by Show and sent OnBecameInvisible.
	/// A size of 0 or less gives no Collider, and inScene false leaves a template that Host never
	/// starts or updates.
	/// </summary>
	static GameObject Make(string name, string tag, float x, float y, float size, bool inScene)
	{
		GameObject obj = new GameObject(name);
		obj.tag = tag;
		obj.transform.position = new Vector3(x, y, 19);
		obj.AddComponent<Renderer>();
		if (size > 0)
			obj.AddComponent<Collider>().size = new Vector3(size, size, size);
		if (inScene)
			Host.objects.Add(obj);
		return obj;
	}

	/// <summary>
	/// Trigger templates get a 0.5 box and pass through resting contact, raising trigger messages;
	/// solid ones get a 1 box and can land on other solid colliders.
	/// </summary>
	static Rigidbody Body(string name, string tag, bool gravity, bool trigger)
	{
		GameObject obj = Make(name, tag, 0, 0, trigger ? 0.5f : 1, false);
		obj.GetComponent<Collider>().isTrigger = trigger;
		Rigidbody body = obj.AddComponent<Rigidbody>();
		body.useGravity = gravity;
		return body;
	}

	/// <summary>
	/// The sound's bare object stays outside Host.objects, so it receives no frame messages.
	/// </summary>
	static AudioSource Sound(string name)
	{
		return new GameObject(name).AddComponent<AudioSource>();
	}

	public static void Build(int level)
	{
		// The camera is added first in every level; Host.InView and Show measure the view from
		// Camera.main's position.
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
		Host.objects.Add(camera);
		if (level == 0)
		{
			// Both buttons need a collider because Host.Click only matches named objects that have
			// one; the commands "click Play" and "click Exit" reach them.
			Make("Play", "Untagged", -3, 0, 2, true).AddComponent<buttonPlayScript>();
			Make("Exit", "Untagged", 3, 0, 2, true).AddComponent<buttonExitScript>();
			camera.AddComponent<ShowHighscoreScript>();
			return;
		}
		// Any level other than 0 gets the shared scene below; only levels 1 to 4 add their own
		// parts, so level 5 would build just the shared part.
		camera.AddComponent<cameraController>().acceleration = 1;

		// A 1-unit box at y -4 has its bottom at -4.5, exactly the floor's top (-5 + 1/2), so the
		// player starts resting on it.
		GameObject playerObject = Make("Player", "Player", -5, -4, 1, true);
		playerObject.transform.parent = camera.transform;
		playerObject.AddComponent<Rigidbody>();
		playerObject.AddComponent<Animator>();
		playerController player = playerObject.AddComponent<playerController>();
		player.woosh = Sound("woosh");
		player.jump = Sound("jump");
		player.explode = Sound("explode");
		player.powerup = Sound("powerup");
		player.rocket = Sound("rocket");
		player.ouchSource = Sound("ouch");
		player.life1 = new Texture { name = "life1" };
		player.life2 = new Texture { name = "life2" };
		player.life3 = new Texture { name = "life3" };
		player.life4 = new Texture { name = "life4" };
		// This explosion template is also handed to the level 2 to 4 projectiles below.
		player.explosion = Body("explosion", "Untagged", false, true);
		player.explosion.gameObject.AddComponent<explosionController>();
		player.rock = Body("rock", "Untagged", false, true);
		player.rock.gameObject.AddComponent<PlayerRockController>().rockSpeed = 10;
		player.cone = Body("cone", "Untagged", false, true);
		player.cone.gameObject.AddComponent<PlayerConeController>().coneSpeed = 10;
		player.star = Body("star", "Untagged", false, true);
		player.star.gameObject.AddComponent<PlayerStarController>().starSpeed = 10;
		player.wep1 = Body("weapon1", "Untagged", false, true);
		player.wep1.gameObject.AddComponent<weapon1Controller>().weapon1Speed = 10;
		player.wep2 = Body("weapon2", "Untagged", false, true);
		player.wep2.gameObject.AddComponent<weapon2Controller>().weapon2Speed = 10;

		// The spawner has no Renderer, so Show never lists it and it never gets OnBecameInvisible.
		GameObject spawner = new GameObject("Spawner");
		spawner.transform.parent = camera.transform;
		Host.objects.Add(spawner);
		bombGenerator bombs = spawner.AddComponent<bombGenerator>();
		bombs.bomb = Body("bomb", "bomb", true, false);
		bombs.bombDrop = Sound("bombDrop");
		rocketController rockets = spawner.AddComponent<rocketController>();
		rockets.rocket = Body("rocket", "rocket", true, false);
		rockets.rocketSound = Sound("rocketSound");
		spawner.AddComponent<ObstacleGenerator>().obstacle = Body("obstacle", "obstacle", true, false);

		// Resizing after Make keeps height 1 but widens the box to span x -500 to 1500, with its
		// top at y -4.5, where gravity bodies come to rest.
		Make("Floor", "floor", 500, -5, 1, true).GetComponent<Collider>().size = new Vector3(2000, 1, 1);
		// Size 0 gives the backgrounds no collider, so they only matter for drawing and
		// visibility.
		Make("Background", "Untagged", 0, 0, 0, true).AddComponent<backgroundVisible>();
		Make("Background", "Untagged", 9, 0, 0, true).AddComponent<backgroundVisible>();

		GameObject game = new GameObject("Game");
		Host.objects.Add(game);
		game.AddComponent<powerUpGenerator>().powerup = Make("powerUp", "powerUp", 0, 0, 1, false);
		game.AddComponent<ChickPowerUpGenerator>().powerup = Make("ChickPowerUp", "ChickPowerUp", 0, 0, 1, false);
		GameObject alien = Make("alien", "alien", 0, 0, 1, false);
		alien.AddComponent<EnemyController>();
		EnemyGeneratorScript enemies = game.AddComponent<EnemyGeneratorScript>();
		enemies.alien = alien;
		enemies.alienSpawn = Sound("alienSpawn");
		// Only levels 1 and 4 arm the alien template with stop signs.
		if (level == 1 || level == 4)
		{
			Rigidbody stopSign = Body("stopSign", "Untagged", false, true);
			stopSign.gameObject.AddComponent<StopSignController>().speedOfStopSign = 5;
			alien.AddComponent<stopSignShooter>().stopSign = stopSign;
		}
		if (level == 1)
			game.AddComponent<Timer>();
		if (level == 2)
		{
			// Levels 2 and 3 retag the shared alien template, while levels 1 and 4 keep "alien".
			alien.tag = "alien2";
			EnemyDartController dart = Body("dart", "Untagged", false, true).gameObject.AddComponent<EnemyDartController>();
			dart.speedOfDart = 5;
			dart.explosion = player.explosion;
			alien.AddComponent<dartShooter>().dart = dart.rigidbody;
			game.AddComponent<Timer2>();
		}
		if (level == 3)
		{
			alien.tag = "alien3";
			EnemyFireBallController fireball = Body("fireball", "Untagged", false, true).gameObject.AddComponent<EnemyFireBallController>();
			fireball.speedOfFireBall = 5;
			fireball.explosion = player.explosion;
			alien.AddComponent<FireBallShooter>().fireball = fireball.rigidbody;
			game.AddComponent<Timer3>();
			game.AddComponent<planetPowerUpGenerator>().powerup = Body("planetPowerUp", "planetPowerUp", false, false);
		}
		if (level == 4)
		{
			EnemyTreeController tree = Body("tree", "Untagged", false, true).gameObject.AddComponent<EnemyTreeController>();
			tree.speedOfTree = 5;
			tree.explosion = player.explosion;
			// The boss stays a template outside Host.objects, like the alien.
			GameObject boss = Make("boss", "boss", 0, 0, 1, false);
			boss.AddComponent<EnemyTreeShooter>().tree = tree.rigidbody;
			game.AddComponent<timer4>();
			BossGeneratorScript bosses = game.AddComponent<BossGeneratorScript>();
			bosses.boss = boss;
			bosses.alienSpawn = Sound("alienSpawn");
		}
	}

	/// <summary>
	/// Stops early once the game calls Application.Quit; the given keys are held for every frame,
	/// and none are held when no keys are given.
	/// </summary>
	static void Run(int frames, params KeyCode[] keys)
	{
		for (int i = 0; i < frames && !Host.quit; i++)
			Host.Frame(keys);
	}

	static void Show()
	{
		if (Application.loadedLevel != shownLevel)
		{
			shownLevel = Application.loadedLevel;
			Console.WriteLine("level " + shownLevel);
		}
		// Host clears drawn at the start of each frame, so this shows only the last frame's OnGUI
		// output.
		Console.WriteLine("drawn: " + string.Join(", ", Host.drawn));
		Console.WriteLine("played: " + string.Join(", ", Host.played));
		// Clearing here limits the next Show to what was played after this one.
		Host.played.Clear();
		string seen = "camera x " + Camera.main.transform.position.x.ToString("0.0");
		foreach (GameObject obj in Host.objects)
		{
			Vector3 position = obj.transform.position;
			if (obj.GetComponent<Renderer>() != null && Host.InView(position))
				seen += ", " + (obj.tag == "Untagged" ? obj.name : obj.tag) + " (" + position.x.ToString("0.0") + " " + position.y.ToString("0.0") + ")";
		}
		Console.WriteLine("seen: " + seen);
	}

	public static void Main()
	{
		// Must be set before Load, which calls build to fill the scene.
		Host.build = Build;
		Host.Load(0);
		// One frame runs Start and OnGUI so the first Show has something drawn.
		Run(1);
		Show();
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			int count = 1;
			KeyCode key;
			if (words.Length == 0)
				continue;
			if (words.Length > 1)
				int.TryParse(words[1], out count);
			if (words[0] == "wait")
				Run(count);
			else if (words[0] == "click" && words.Length > 1)
			{
				Host.Click(words[1]);
				Run(1);
			}
			else if (Enum.TryParse(words[0], out key) && Enum.IsDefined(key))
			{
				// Emptying keys makes the first frame's lastKeys empty, so GetKeyDown reports a
				// fresh press even when the same key was held by the previous command.
				Host.keys.Clear();
				Run(count, key);
			}
			else
			{
				Console.WriteLine("unknown command: " + line);
				// Skips Show, so an unknown command prints only the error.
				continue;
			}
			Show();
		}
		// The loop also ends when input runs out, in which case nothing more is printed.
		if (Host.quit)
			Console.WriteLine("quit");
	}
}
