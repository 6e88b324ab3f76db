// The host's part of each level: its objects, their scripts and the fields the scripts read.
using System;
using UnityEngine;

/// <summary>
/// Each method builds one level's objects. The GameObject constructor adds the object to
/// Engine.objects, so creating it is enough to put it in the level. Engine.Load sends Awake only
/// after the method returns, and Start waits for the first frame, so every field set here is in
/// place before any script runs.
/// </summary>
public static class Levels
{
	// sleepyscene holds the flying game, or the tunnel game when robot is set.
	public static void Register(bool robot)
	{
		// The keys are the names scripts pass to Application.LoadLevel. A name missing from this
		// table is not loaded: LoadLevel prints an error and the current level stays.
		Engine.levels["mainmenu"] = MainMenu;
		Engine.levels["optionsscene"] = Options;
		Engine.levels["scoremenuscene"] = Stats;
		Engine.levels["highscorescene"] = HighScores;
		Engine.levels["help&aboutscene"] = Help;
		Engine.levels["aftergamescene"] = AfterGame;
		// The cast gives the conditional a delegate type, which the two method groups lack on
		// their own.
		Engine.levels["sleepyscene"] = robot ? Tunnel : (Action)Flying;
	}

	public static void MainMenu()
	{
		var menu = new GameObject("Menu");
		menu.AddComponent<MenuScript>();
		menu.AddComponent<frameratescript>();
		// Scripts reach this through their audio property, which looks up the object's AudioSource
		// and gives null when there is none.
		menu.AddComponent<AudioSource>();
	}

	public static void Options()
	{
		var options = new GameObject("Options");
		options.AddComponent<optionsscript>();
		options.AddComponent<AudioSource>();
	}

	public static void Stats()
	{
		new GameObject("Stats").AddComponent<scoremenuscript>();
		// These three screens get their sound from a separate Music object rather than an
		// AudioSource of their own.
		Music();
	}

	public static void HighScores()
	{
		new GameObject("HighScores").AddComponent<HighScoreObject>();
		Music();
	}

	public static void Help()
	{
		new GameObject("Help").AddComponent<HelpandAboutScript>();
		Music();
	}

	public static void AfterGame()
	{
		var afterGame = new GameObject("AfterGame");
		afterGame.AddComponent<Aftermainscript>();
		afterGame.AddComponent<aftergameglobalscript>();
		afterGame.AddComponent<AudioSource>();
	}

	public static void Flying()
	{
		var controller = new GameObject("GameController");
		// These fields belong to the script just added and are filled in here, before Awake or
		// Start can read them.
		var main = controller.AddComponent<Mainflyscript>();
		controller.AddComponent<AudioSource>();
		main.bird = new GameObject("Bird");
		main.bird.AddComponent<playerscript>();
		main.bird.transform.position = new Vector3(0, 0, 27);
		new GameObject("LeftWing").AddComponent<wingsscript>();
		new GameObject("RightWing").AddComponent<rightwingscript>();
		new GameObject("Tail").AddComponent<tailscript>();
		// Prefabs are held outside the level, so they get no calls and no collisions. Instantiate
		// copies one into the level when the game needs it.
		main.star = Prefab<starscript>("Star");
		main.shock1 = Prefab<shockscript>("Shock");
		main.shock2 = Prefab<shockstonescript>("ShockStone");
		// Blank one-pixel textures that the script passes to GUI drawing calls.
		main.aTexture = new Texture2D(1, 1);
		main.emptytexture = new Texture2D(1, 1);
		main.LeftTexture = new Texture2D(1, 1);
		main.RightTexture = new Texture2D(1, 1);
	}

	public static void Tunnel()
	{
		var controller = new GameObject("GameController");
		var main = controller.AddComponent<MainScript>();
		controller.AddComponent<AudioSource>();
		main.hero = new GameObject("Player");
		var robot = main.hero.AddComponent<robotscript>();
		main.hero.AddComponent<Animation>();
		main.hero.AddComponent<AudioSource>();
		Collide(main.hero, 0.5f);
		main.hero.transform.position = new Vector3(0, -1.5f, -4.5f);
		main.cube = new GameObject("Tunnel");
		var background = new GameObject("Background").AddComponent<OffsetScript>();
		background.mat = new[] { new Material(), new Material(), new Material(), new Material(), new Material(), new Material() };
		main.cylinder = Prefab<cylinderscript>("Cylinder");
		main.pipe = Prefab<cylinderscript>("Pipe");
		// Every clone of the pipe copies this scale, because Instantiate copies the source's
		// localScale.
		main.pipe.transform.localScale.y = 120;
		main.enemy = Collide(Prefab<enemyscript>("Enemy"), 0.5f);
		// Instantiate copies the tag onto each clone.
		main.enemy.tag = "enemytag";
		((enemyscript)main.enemy.GetComponent(typeof(enemyscript))).enemybullet = Collide(Prefab<Enemybulletscript>("EnemyBullet"), 0.3f);
		main.sphere = Collide(Prefab<spherescript>("Sphere"), 0.3f);
		main.sphere.tag = "spheretag";
		// The collider's centre sits 1.5 below the object's position. Collider.Middle turns that
		// offset about z by the object's z angle.
		main.obstacle1 = Collide(Prefab<obstaclescript>("Obstacle1"), 0.5f, -1.5f);
		main.obstacle2 = Collide(Prefab<obstacle2script>("Obstacle2"), 0.5f, -1.5f);
		main.collectible = Collide(Prefab<collectiblescript>("Collectible"), 0.3f);
		robot.explosion = Prefab<explosionscript>("Explosion");
		robot.explosion.AddComponent<AudioSource>();
		main.aTexture = new Texture2D(1, 1);
		main.bTexture = new Texture2D(1, 1);
		main.LeftTexture = new Texture2D(1, 1);
		main.RightTexture = new Texture2D(1, 1);
	}

	static void Music()
	{
		var music = new GameObject("Music");
		music.AddComponent<soundscript>();
		music.AddComponent<AudioSource>();
	}

	/// <summary>
	/// T must be a MonoBehaviour with a parameterless constructor so that AddComponent can create
	/// it.
	/// </summary>
	static GameObject Prefab<T>(string name) where T : MonoBehaviour, new()
	{
		var prefab = Engine.Prefab(name);
		prefab.AddComponent<T>();
		return prefab;
	}

	/// <summary>
	/// Returns the same object so the call can wrap Prefab and be assigned directly, as the tunnel
	/// level does.
	/// </summary>
	static GameObject Collide(GameObject o, float radius, float centerY = 0)
	{
		var collider = o.AddComponent<Collider>();
		collider.radius = radius;
		collider.center = new Vector3(0, centerY, 0);
		return o;
	}
}
