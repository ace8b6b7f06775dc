/*
 * Drives the game frame by frame through Host and checks it by way of static game fields, drawn
 * text, played sound names and the live object list. xUnit builds a new instance for each fact, so
 * the constructor resets the build hook, the quit flag and the played sounds every time. Start
 * loads a level and runs one frame, and Place clones a prefab at z 19 through Instantiate. Most
 * expected positions are written relative to CameraX, because the camera keeps moving while frames
 * run.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One class: the game keeps its state in static fields, so the tests run one at a time.
public class JobTests
{
	public JobTests()
	{
		Host.build = Program.Build;
		Host.quit = false;
		Host.played.Clear();
	}

	static void Run(int frames, params KeyCode[] keys)
	{
		for (int i = 0; i < frames; i++)
			Host.Frame(keys);
	}

	static void Start(int level)
	{
		// Lives are set only after the first frame has run, so each level starts the test with 3
		// lives whatever that frame left.
		Host.Load(level);
		Run(1);
		playerController.lives = 3;
	}

	static GameObject Find(string tagOrName)
	{
		// Tag and name are matched by one predicate, so either can select an object; the first in
		// list order wins, and null is returned when none matches.
		return Host.objects.Find(o => o.tag == tagOrName || o.name == tagOrName);
	}

	static T Script<T>() where T : Component
	{
		// First throws InvalidOperationException when no loaded object carries a T.
		return Host.objects.Select(o => o.GetComponent<T>()).First(c => c != null);
	}

	static GameObject Place(Object prefab, float x, float y)
	{
		Object copy = Object.Instantiate(prefab, new Vector3(x, y, 19), Quaternion.identity);
		// Instantiate returns a component when the prefab is a component, so this maps the result
		// back to its GameObject.
		return copy as GameObject ?? ((Component)copy).gameObject;
	}

	static float CameraX
	{
		get { return Camera.main.transform.position.x; }
	}

	[Fact]
	public void J1_MenuPlayAndExit()
	{
		Host.Load(0);
		playerController.score = 7;
		Host.Click("Play");
		Run(1);
		Assert.Equal(1, Application.loadedLevel);
		Assert.Equal(0, playerController.score);
		Host.Load(0);
		Host.Click("Exit");
		Assert.True(Host.quit);
	}

	[Fact]
	public void J2_MenuShowsLastScore()
	{
		playerController.score = 12;
		Host.Load(0);
		Run(1);
		Assert.Contains("HighScore: 12", Host.drawn);
	}

	[Fact]
	public void J3_CameraPlayerGeneratorsAndBackgroundScroll()
	{
		Start(1);
		Run(50);
		// The count includes Start's frame, so 51 frames have run here.
		Assert.Equal(1.02f, CameraX, 2);
		// The player is expected to stay 5 units behind the camera, and the spawner level with it.
		Assert.Equal(CameraX - 5, Find("Player").transform.position.x, 3);
		Assert.Equal(CameraX, Find("Spawner").transform.position.x, 3);
		Run(30, KeyCode.RightArrow);
		Assert.True(CameraX > 10);
		float tile = Find("Background").transform.position.x;
		// InRange is inclusive, so the tile may sit exactly at the camera or 9 units ahead of it.
		Assert.InRange(tile, CameraX, CameraX + 9);
	}

	[Fact]
	public void J4_JumpOnlyFromTheFloor()
	{
		Start(1);
		playerController player = Script<playerController>();
		Assert.True(player.isgrounded);
		Run(1, KeyCode.UpArrow);
		Assert.Equal(8, player.rigidbody.velocity.y, 3);
		Assert.Contains("jump", Host.played);
		Assert.Contains("Jump 1", Host.drawn);
		Assert.DoesNotContain("Jump 0", Host.drawn);
		Run(5);
		Assert.False(player.isgrounded);
		// Space pressed in mid-air must create no rock.
		Run(1, KeyCode.Space);
		Assert.Null(Find("rock"));
		Run(100);
		Assert.True(player.isgrounded);
		Assert.Contains("Jump 0", Host.drawn);
		// After the fall the player is expected to rest at y -4.
		Assert.Equal(-4, player.transform.position.y, 3);
	}

	[Fact]
	public void J5_EachKeyShootsItsProjectile()
	{
		Start(1);
		string[] names = { "rock", "cone", "star", "weapon1", "weapon2" };
		KeyCode[] keys = { KeyCode.Space, KeyCode.LeftShift, KeyCode.A, KeyCode.LeftAlt, KeyCode.RightAlt };
		// Played sounds are cleared before each key, so each shot must play only woosh, and every
		// projectile must appear at the player's x (CameraX - 5) and y -3.7.
		for (int i = 0; i < keys.Length; i++)
		{
			Host.played.Clear();
			Run(1, keys[i]);
			Vector3 position = Find(names[i]).transform.position;
			Assert.Equal(CameraX - 5, position.x, 3);
			Assert.Equal(-3.7f, position.y, 3);
			Assert.Equal(new[] { "woosh" }, Host.played);
		}
		float spawned = Find("weapon2").transform.position.x;
		Run(10);
		// Over 10 frames weapon2 must move 2 units along world x.
		Assert.Equal(spawned + 2, Find("weapon2").transform.position.x, 3);
		Run(80);
		Assert.All(names, name => Assert.Null(Find(name)));
	}

	[Fact]
	public void J6_ProjectilesDestroyEnemies()
	{
		Start(1);
		playerController.score = 0;
		// The alien sits in the rock's path level with the player, and the bomb sits 4 units ahead
		// at y -4 for the cone fired afterwards.
		GameObject alien = Place(Script<EnemyGeneratorScript>().alien, CameraX, -3.7f);
		GameObject bomb = Place(Script<bombGenerator>().bomb, CameraX + 4, -4);
		Run(1, KeyCode.Space);
		Run(30);
		Assert.True(alien.destroyed);
		Assert.Null(Find("rock"));
		Assert.Equal(1, playerController.score);
		Assert.Equal(3, playerController.lives);
		Run(1, KeyCode.LeftShift);
		Run(60);
		Assert.True(bomb.destroyed);
		Assert.Contains("explode", Host.played);
		Assert.Equal(2, playerController.score);
	}

	[Fact]
	public void J7_EnemyWavesSpawn()
	{
		Start(1);
		playerController.lives = 100;
		// Start ran 1 frame and 198 more follow, so no alien may exist through frame 199, and the
		// next frame (the 200th) spawns one 3 units ahead of the camera.
		Run(198);
		Assert.Null(Find("alien"));
		Run(1);
		Assert.Equal(CameraX + 3, Find("alien").transform.position.x, 3);
		Assert.Contains("alienSpawn", Host.played);
		Run(300);
		foreach (string tag in new[] { "bomb", "rocket" })
		{
			Assert.InRange(Find(tag).transform.position.x, CameraX - 4, CameraX + 3);
			Assert.Equal(8, Find(tag).transform.position.y, 3);
		}
		Assert.Contains("bombDrop", Host.played);
		Assert.Contains("rocketSound", Host.played);
		Assert.NotNull(Find("obstacle"));
		// An alien placed 8 units behind the camera must be gone within 100 frames.
		GameObject passing = Place(Script<EnemyGeneratorScript>().alien, CameraX - 8, 2);
		Run(100);
		Assert.True(passing.destroyed);
		// The boss level spawns its boss on the same 200th frame, 6 units ahead, with 6 lives.
		Start(4);
		Run(199);
		Assert.Equal(CameraX + 6, Find("boss").transform.position.x, 3);
		Assert.Equal(6, BossGeneratorScript.lives);
	}

	[Fact]
	public void J8_EnemyProjectilesHitThePlayer()
	{
		string[] projectiles = { "stopSign", "dart", "fireball", "tree" };
		// Each level's enemy is placed 2 units ahead; nothing is fired through frame 24, the shot
		// appears at the enemy's x on frame 25, and within 60 more frames it must hit, so lives
		// fall from 3 to 2.
		for (int level = 1; level <= 4; level++)
		{
			Start(level);
			GameObject enemy = Place(level == 4 ? Script<BossGeneratorScript>().boss : Script<EnemyGeneratorScript>().alien, CameraX + 2, -3.7f);
			Run(24);
			Assert.Null(Find(projectiles[level - 1]));
			Run(1);
			Assert.Equal(enemy.transform.position.x, Find(projectiles[level - 1]).transform.position.x, 3);
			Host.played.Clear();
			Run(60);
			Assert.Null(Find(projectiles[level - 1]));
			Assert.Equal(2, playerController.lives);
			Assert.Contains("ouch", Host.played);
			Assert.Equal(level > 1, Find("explosion") != null);
		}
		// With one life left, a later hit must send the game back to level 0.
		playerController.lives = 1;
		Run(150);
		Assert.Equal(0, Application.loadedLevel);
	}

	[Fact]
	public void J9_PlayerHitByEnemies()
	{
		Start(1);
		playerController.score = 5;
		playerController.lives = 10;
		Vector3 at = Find("Player").transform.position;
		// An alien on the player costs 1 life (10 to 9) and must vanish; bomb and obstacle
		// together cost 2 lives and 2 points; the rocket costs 1 and leaves an explosion.
		Place(Script<EnemyGeneratorScript>().alien, at.x, at.y);
		Run(1);
		Assert.Equal(9, playerController.lives);
		Assert.Null(Find("alien"));
		Place(Script<bombGenerator>().bomb, at.x, at.y);
		Place(Script<ObstacleGenerator>().obstacle, at.x, at.y);
		Run(1);
		Assert.Equal(7, playerController.lives);
		Assert.Equal(3, playerController.score);
		Place(Script<rocketController>().rocket, at.x, at.y);
		Run(1);
		Assert.Equal(6, playerController.lives);
		Assert.NotNull(Find("explosion"));
		Start(4);
		at = Find("Player").transform.position;
		Place(Script<BossGeneratorScript>().boss, at.x, at.y);
		Run(1);
		// From 3 lives, touching the boss must leave 0.
		Assert.Equal(0, playerController.lives);
	}

	[Fact]
	public void J10_PowerUpsReachedWithAJump()
	{
		// The timer is set before Start, and after 1000 frames two power-ups must stand 10 ahead
		// at y -2.4, while the planet one appears only within the next 1000.
		Timer3.timer = 50;
		Start(3);
		playerController.lives = 100;
		Run(999);
		foreach (string tag in new[] { "powerUp", "ChickPowerUp" })
		{
			Assert.Equal(CameraX + 10, Find(tag).transform.position.x, 3);
			Assert.Equal(-2.4f, Find(tag).transform.position.y, 3);
		}
		Assert.Null(Find("planetPowerUp"));
		Run(1000);
		Assert.Equal(CameraX + 10, Find("planetPowerUp").transform.position.x, 3);
		Start(3);
		float x = Find("Player").transform.position.x;
		// All three power-ups sit at the player's x at y -2.4 and can only be reached by jumping;
		// the expected result is score 0 to 5, lives 3 to 4 and timer 20 to 30.
		Place(Script<powerUpGenerator>().powerup, x, -2.4f);
		Place(Script<ChickPowerUpGenerator>().powerup, x, -2.4f);
		Place(Script<planetPowerUpGenerator>().powerup, x, -2.4f);
		playerController.score = 0;
		Timer3.timer = 20;
		Run(1, KeyCode.UpArrow);
		Run(20);
		Assert.Equal(5, playerController.score);
		Assert.Equal(4, playerController.lives);
		Assert.Equal(30, Timer3.timer, 0);
		Assert.Contains("POWERUP !! SCORE + 5", Host.drawn);
		Assert.Contains("powerup", Host.played);
	}

	[Fact]
	public void J11_HudShowsScoreAndLives()
	{
		Start(1);
		playerController.score = 4;
		for (int lives = 1; lives <= 4; lives++)
		{
			playerController.lives = lives;
			Run(1);
			Assert.Contains("Score: 4", Host.drawn);
			Assert.Contains("life" + lives, Host.drawn);
		}
		playerController.lives = 0;
		Run(1);
		Assert.Equal(0, Application.loadedLevel);
	}

	/// <summary>
	/// Lives are kept at 100 and any boss is destroyed every frame, so only the level timer can end
	/// the level; the frame count is returned once Application.loadedLevel changes, with Time Left
	/// text expected to be absent at frame 1990 and to read 8 at frame 2100.
	/// </summary>
	static int PlayLevel()
	{
		int level = Application.loadedLevel;
		int frames = 0;
		while (Application.loadedLevel == level)
		{
			playerController.lives = 100;
			if (Find("boss") != null)
				Object.Destroy(Find("boss"));
			Run(1);
			frames++;
			if (frames == 1990)
				Assert.DoesNotContain(Host.drawn, text => text.StartsWith("Time Left"));
			if (frames == 2100)
				Assert.Contains("Time Left8", Host.drawn);
		}
		return frames;
	}

	[Fact]
	public void J12_LevelsLastFiftySecondsInOrder()
	{
		// Two full games run in a row to check that level 0 leads again to levels 1 to 4 and then
		// back to 0.
		for (int game = 1; game <= 2; game++)
		{
			Host.Load(0);
			Host.Click("Play");
			Run(1);
			for (int level = 1; level <= 4; level++)
			{
				Assert.Equal(level, Application.loadedLevel);
				Assert.InRange(PlayLevel(), 2499, 2502);
			}
			Assert.Equal(0, Application.loadedLevel);
		}
	}

	[Fact]
	public void EveryTenthPointAddsALife()
	{
		Start(1);
		playerController.score = 9;
		// The player is at CameraX - 5, so this alien sits 2 units ahead, in the star's path; the
		// kill raises the score from 9 to 10, which must add a fourth life.
		Place(Script<EnemyGeneratorScript>().alien, CameraX - 3, -3.7f);
		Run(1, KeyCode.A);
		Run(20);
		Assert.Equal(10, playerController.score);
		Assert.Equal(4, playerController.lives);
	}

	[Fact]
	public void ChickGivesNoLifeFromFour()
	{
		Start(1);
		// At 4 lives the chick must still be consumed but add no life.
		playerController.lives = 4;
		Vector3 at = Find("Player").transform.position;
		GameObject chick = Place(Script<ChickPowerUpGenerator>().powerup, at.x, at.y);
		Run(1);
		Assert.True(chick.destroyed);
		Assert.Equal(4, playerController.lives);
	}

	[Fact]
	public void BossTakesSixHits()
	{
		Start(4);
		playerController.lives = 100;
		GameObject boss = Place(Script<BossGeneratorScript>().boss, CameraX, -3.7f);
		// Each rock is given 26 frames to reach the boss, and each hit must lower the shared boss
		// lives by one until the sixth hit destroys it.
		for (int hit = 1; hit <= 6; hit++)
		{
			Assert.False(boss.destroyed);
			Run(1, KeyCode.Space);
			Run(25);
			Assert.Equal(6 - hit, BossGeneratorScript.lives);
		}
		Assert.True(boss.destroyed);
	}
}
