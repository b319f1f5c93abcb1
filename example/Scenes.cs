// The three scenes by build index (0 title, 1 menu, 2 game) and their prefabs, built as the scene files
// would hold them: every script on the object where it acts, its fields set, and every object that a
// script finds by name present under that name. Textures and sprites are blank placeholders.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
	/// <summary>
	/// Host.LoadScene(string) looks a name up here with Array.FindIndex, so "menu" resolves to
	/// build index 1, while a name not in this list yields -1, which Host treats as no load
	/// pending.
	/// </summary>
	public static readonly (string, Action)[] All = { ("title", Title), ("menu", Menu), ("game", Game) };

	/// <summary>The argument that a button hands to onclick, where it takes one.</summary>
	public static object Argument(string button) => button == "Play" ? "game" : null;

	public static void Title()
	{
		MainCamera();
		var title = Obj("Title");
		title.AddComponent<logo_postion>().Getready = Texture("Getready");
		title.AddComponent<Fading>().fadeOutTexture = Texture("fade");
		// The stub AudioSource reports playing only while enabled and either playing on awake or
		// after Play, so this one stays silent until Play is called.
		title.AddComponent<AudioSource>().playOnAwake = false;
		title.AddComponent<Clicktocontinue>().scene = "menu";
	}

	public static void Menu()
	{
		// This camera is built inline instead of through MainCamera(), so the menu scene has no
		// PixelPerfectCamera.
		Obj("Main Camera", 0, 0, -50, null, "MainCamera").AddComponent<Camera>().orthographic = true;
		var play = Obj("Play");
		play.AddComponent<Playbutton>();
		play.AddComponent<AudioSource>().playOnAwake = false;
		Obj("Rate").AddComponent<rateapp>();
		var ads = Obj("addmanager");
		ads.AddComponent<addmanager>();
		// Host.Load destroys every root object on a scene change unless DontDestroyOnLoad has
		// marked it kept.
		ads.AddComponent<dontdestroy>();
	}

	public static void Game()
	{
		var camera = MainCamera();
		camera.AddComponent<Camerashake>();
		// Child positions are plain offsets from the parent, so the flash sits at world z -50 + 10
		// = -40 and follows the camera wherever it moves.
		var flash = Obj("flash", 0, 0, 10, camera);
		flash.AddComponent<SpriteRenderer>();
		camera.AddComponent<Blink>().flash = flash;
		var gameOverCollider = Obj("GO_collider", 0, 0, 0, camera, "Col_Gameover");
		gameOverCollider.AddComponent<BoxCollider2D>();
		gameOverCollider.AddComponent<GO_collider>();
		Obj("SL_collidor", 0, 0, 0, camera).AddComponent<SL_collidor>();
		Obj("SL_collidor2", 0, 0, 0, camera).AddComponent<SL_collidor2>();
		Obj("test", 0, 0, 0, camera).AddComponent<test>();
		Obj("positiontest", 0, 0, 0, camera).AddComponent<positiontest>();

		// AudioSource defaults to playing on awake, so each enabled source here counts as playing
		// from the scene's start.
		foreach (var sound in new[] { "DM-CGS-48", "gameOver", "flapsound", "DM-CGS-32", "Getsmall", "points_sound", "starpoints", "Success", "finishaudio", "flapbird_sound" })
			// flappy, on a prefab, turns its sound off only once one is spawned, so the scene holds it off.
			Obj(sound).AddComponent<AudioSource>().enabled = sound != "flapbird_sound";

		var ui = Obj("Canvas");
		ui.AddComponent<Canvas>();
		Obj("CountText", 0, 0, 0, ui).AddComponent<Text>().text = "0";
		Obj("Hscore", 0, 0, 0, ui).AddComponent<Text>();
		foreach (var image in new[] { "Ready", "Right_arrow", "Left_arrow", "Heart", "congrats" })
			Obj(image, 0, 0, 0, ui).AddComponent<Image>();
		// Each button sits under its own Canvas, and Host.Press ignores a press while any Canvas
		// above the button is disabled, so switching a panel's Canvas off blocks its button.
		Obj("Replay", 0, 0, 0, Panel("Canvas2")).AddComponent<reply_button>();
		Obj("Rate", 0, 0, 0, Panel("Canvas3")).AddComponent<rateapp>();
		Obj("gameover", 0, 0, 0, Panel("Canvas4")).AddComponent<Image>();
		Obj("Restart", 0, 0, 0, Panel("Canvas5")).AddComponent<restart_button>();

		var sky = Obj("sky", 0, 0, 10);
		sky.AddComponent<TiledBackground>();
		// AddComponent returns the component it adds, so rend holds the same MeshRenderer that the
		// object carries.
		sky.AddComponent<layersorting>().rend = sky.AddComponent<MeshRenderer>();
		var stars = Obj("stars", 0, 0, 9);
		stars.AddComponent<MeshRenderer>();
		stars.AddComponent<Animatied_Stars>().speed = new Vector2(0, 0.05f);
		var backClouds = Obj("bk_clouds", 0, 0, 8);
		backClouds.AddComponent<layersorting_bk_clouds>().rend = backClouds.AddComponent<MeshRenderer>();
		var cloudbk = Obj("cloudbk");
		// Step adds gravity scaled by gravityScale, so 0 keeps this body from falling.
		cloudbk.AddComponent<Rigidbody2D>().gravityScale = 0;
		cloudbk.AddComponent<cloudmov_down>().b_cloud = cloudbk;
		Obj("sun", 30, 60, -30).AddComponent<Rotate>();

		// Scenery that the blocks turn on when a revealed trigger reaches them.
		var plant = Obj("plant", -30, -70, -20);
		var cloud = Obj("cloud", 0, 50, -20);
		var swing = cloud.AddComponent<cloudmovemnt>();
		swing.cloud = cloud;
		swing.Right_dis = swing.Left_dis = 1;
		var fire = Obj("fire", 30, -70, -20);
		var hopper = Obj("grasshopper", 0, -60, -20);
		var hop = hopper.AddComponent<Grashop_mov>();
		hop.Grashop = hopper;
		hop.Right_dis = hop.Left_dis = 1;
		// Inactive objects get no Awake when the scene wakes; Host.Wake runs their scripts' Awake
		// only when SetActive(true) is called later.
		foreach (var g in new[] { plant, cloud, fire, hopper }) g.SetActive(false);

		Obj("velocitytrigger").AddComponent<velocitytrigger>().veltrigger = Obj("velocity_trigger", 0, 40, 0, null, "velocity_trigger");
		Obj("planttrigger").AddComponent<planttrigger>().plantstrigger = Obj("plant_trigger", -30, 90, 0, null, "outsideplant");
		Obj("grashop").AddComponent<grashop>().grashtrigger = Obj("grashop_trigger", 0, 90, 0, null, "outsidegrsh");
		Obj("firetrigger").AddComponent<firetrigger>().firtrigger = Obj("fire_trigger", 30, 90, 0, null, "outsidefire");
		Obj("cloudstrigger").AddComponent<cloudstrigger>().cloudtrigger = Obj("clouds_trigger", 0, 90, 0, null, "outside");
		Obj("candi").AddComponent<candi>().candiobj = Obj("sweets_sign", 0, 70, -20);

		var all = Obj("check_triggers", 0, 85);
		var check = all.AddComponent<check_triggers>();
		check._block = all;
		check._plant = plant;
		check._cloud = cloud;
		check._fire = fire;
		check.Grashop = hopper;
		// Each block shares its x with the scenery it is given, for example -30 for the plant.
		var callplant = Obj("Callplant", -30, 85).AddComponent<Callplant>();
		callplant._block = callplant.gameObject;
		callplant._plant = plant;
		var callclouds = Obj("Callclouds", 0, 85).AddComponent<Callclouds>();
		callclouds._block = callclouds.gameObject;
		callclouds._cloud = cloud;
		var callfire = Obj("Fire", 30, 85).AddComponent<Fire>();
		callfire._block = callfire.gameObject;
		callfire._fire = fire;
		var callhopper = Obj("grashop_on_off", 0, 85).AddComponent<grashop_on_off>();
		callhopper._block = callhopper.gameObject;
		callhopper.Grashop = hopper;
		var above = Obj("checkabovescreen", 0, 85).AddComponent<checkabovescreen>();
		above.block = above.gameObject;
		above.clouds = cloud;


		var bird = Obj("Bird", 0, 0, 0, null, "Player");
		var body = bird.AddComponent<Rigidbody2D>();
		// Each step divides velocity by 1 + dt·drag, so at 60 frames a second the bird keeps 1/(1
		// + 1/60), about 98.4%, of its speed per frame.
		body.drag = 1;
		bird.AddComponent<BoxCollider2D>();
		bird.AddComponent<Animator>();
		var steer = bird.AddComponent<fly>();
		steer.speed = 40;
		steer.speed_v = 4;
		steer.maxspeedx = 20;
		steer.maxspeedy = 15;
		steer.rotcontrol = 20;
		bird.AddComponent<pointscal>().enb = true;
		// When the prefab is instantiated, references that point inside the copied hierarchy are
		// remapped, so the clone's rb refers to the clone's own Rigidbody2D.
		bird.AddComponent<Gameover>().rb = body;
		// As a prefab, the bird is never found, updated or woken; only a copy made by Instantiate,
		// named "Bird(Clone)", joins the scene.
		Host.Prefab(bird);

		var obstacles = new[] { "rock", "log", "branch" }.Select(name =>
		{
			var g = Falling(name, "Deadly", 0);
			g.AddComponent<SpriteRenderer>();
			// Each obstacle gets two sprites named after it, for example "rock1" and "rock2".
			g.AddComponent<Obstacle>().sprites = new[] { new Sprite { name = name + "1" }, new Sprite { name = name + "2" } };
			g.AddComponent<Instantvelocity>().body2d = g.GetComponent<Rigidbody2D>();
			return Offscreen(g);
		}).ToArray();
		// With gravityScale 1 the star falls, gaining 9.81 units a second each second.
		var star = Falling("Star", "Star_points", 1);
		star.AddComponent<stardisppear>().star = star.transform;
		Host.Prefab(star);
		var sweet = Offscreen(Falling("Sweet", "Getbig", 1));
		// Unlike the other falling prefabs, Flappy gets no Destroyoffscr.
		var flappyBird = Falling("Flappy", "Deadly", 0);
		var wave = flappyBird.AddComponent<flappy>();
		wave.forwardspeed = 20;
		wave.maxspeed = 60;
		Host.Prefab(flappyBird);
		var smallCloud = Falling("Cloud", "Untagged", 0);
		smallCloud.AddComponent<Instantvelocity_clouds>().velocityy = -20;

		Obj("Spawner").AddComponent<Spawner>().prefabs = obstacles;
		Obj("Sd_Spawner").AddComponent<Sd_Spawner>().prefabs = new[] { star.transform };
		Obj("candi_Spawner").AddComponent<candi_Spawner>().prefabs = new[] { sweet };
		Obj("flappy_Spawner").AddComponent<flappy_Spawner>().prefabs = new[] { flappyBird.transform };
		var clouds = Obj("cloudsp").AddComponent<cloudsp>();
		clouds.prefabs = new[] { Offscreen(smallCloud) };
		// delay is set only on this spawner.
		clouds.delay = 4;
		Obj("GameManager").AddComponent<GameManager>().player = bird;
		// The mate wakes after the bird that GameManager spawns, so her flap sound starts after his stops.
		var mate = Obj("female_bird", 60, 30, -38);
		mate.AddComponent<female_birdmov>().fe_cuckoo = mate;
		Obj("game_finish").AddComponent<game_finish>();
		Obj("DeadFading").AddComponent<DeadFading>().fadeOutTexture = Texture("dead_fade");
	}

	/// <summary>
	/// x, y and z are offsets from the parent when there is one; the new object joins Host.objects
	/// on construction, so GameObject.Find and the frame loop see it.
	/// </summary>
	static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, GameObject parent = null, string tag = "Untagged")
	{
		var g = new GameObject(name) { tag = tag };
		if (parent != null) g.transform.parent = parent.transform;
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	/// <summary>
	/// The MainCamera tag is what Camera.main searches for, and with the default orthographicSize
	/// of 5 on a 1920-pixel-high screen, one world unit spans 1920 / 10 = 192 pixels.
	/// </summary>
	static GameObject MainCamera()
	{
		var camera = Obj("Main Camera", 0, 0, -50, null, "MainCamera");
		camera.AddComponent<Camera>().orthographic = true;
		camera.AddComponent<PixelPerfectCamera>();
		return camera;
	}

	/// <summary>
	/// Each panel carries its own Canvas, so switching that Canvas off blocks Host.Press for the
	/// buttons beneath it.
	/// </summary>
	static GameObject Panel(string name)
	{
		var g = Obj(name);
		g.AddComponent<Canvas>();
		return g;
	}

	/// <summary>
	/// The name is what Host.Show prints for a texture drawn in OnGUI.
	/// </summary>
	static Texture2D Texture(string name) => new Texture2D(1, 1) { name = name };

	static GameObject Falling(string name, string tag, float gravity)
	{
		var g = Obj(name, 0, 0, 0, null, tag);
		g.AddComponent<Rigidbody2D>().gravityScale = gravity;
		return g;
	}

	/// <summary>Sends the prefab back to the pool once it has left past the bottom edge.</summary>
	static Transform Offscreen(GameObject g)
	{
		// prefab points at the object's own transform, so in each copy it is remapped to that
		// copy's transform.
		var leave = g.AddComponent<Destroyoffscr>();
		leave.prefab = g.transform;
		leave.offset = 20;
		Host.Prefab(g);
		return g.transform;
	}
}
