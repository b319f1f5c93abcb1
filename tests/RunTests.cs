/*
 * Plays runs of the game scene through the Play helpers and checks the text that Host.Show and the
 * output report for each object. The tests cover the first key starting play, touch steering and
 * its limits, the spawner's falling pooled obstacles, scoring and the saved best, and score
 * milestones announced through Spawner's static events. They also cover tagged scenery, the Getbig
 * power-up, the ending past 501 and the scene's layout. Most checks find an object's line with
 * Play.Show and match its tail, such as "sound on" or "image off".
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>A run in the game scene, and the rules that it rests on.</summary>
public class RunTests
{
	[Fact]
	public void FirstKeyHidesReadyAndArrowsStartsTheSpawnerAndBringsTheSpawnedBirdAlive()
	{
		Play.Game();
		// Before any key the hints are on, the spawner is inactive and the bird's fly component is
		// not enabled.
		foreach (var image in new[] { "Ready", "Right_arrow", "Left_arrow" }) Assert.EndsWith("image on", Play.Show(image));
		Assert.False(Play.Find<Spawner>("Spawner").active);
		Assert.False(Play.Bird.GetComponent<fly>().enb);
		Play.Run("key");
		foreach (var image in new[] { "Ready", "Right_arrow", "Left_arrow" }) Assert.EndsWith("image off", Play.Show(image));
		Assert.True(Play.Find<Spawner>("Spawner").active);
		Assert.True(Play.Bird.GetComponent<fly>().enb);
	}

	[Fact]
	public void TouchesPushTheBirdThatWayAndUpAndLiftingStopsTheDrift()
	{
		Play.Game();
		Play.Run("touch 200 960 1");
		var body = Play.Bird.GetComponent<Rigidbody2D>();
		// The bird starts at (0, -18.93), so ending left of -3 and above -17 means the touch moved
		// it left and up.
		Assert.True(body.position.x < -3 && body.position.y > -17);
		// After the one-frame touch the horizontal velocity is back to 0.
		Assert.Contains("vel (0, ", Play.Show("Bird(Clone)"));
		Assert.Contains("gravity 0.6 Flying=1", Play.Show("Bird(Clone)"));
		Assert.EndsWith("sound on", Play.Show("flapsound"));
		Assert.True(GameObject.Find("cloudbk").transform.position.y < -52);
		float x = body.position.x;
		Play.Run("touch 900 960 1");
		// A touch on the right side then moves the bird more than 3 units to the right.
		Assert.True(body.position.x > x + 3);
		Play.Run("wait 0.2");
		Assert.EndsWith("sound off", Play.Show("flapsound"));
	}

	[Fact]
	public void TouchSidesAroundTheBird()
	{
		Play.Game();
		Play.Run("key");
		var body = Play.Bird.GetComponent<Rigidbody2D>();
		// Bird at screen x 300: on the left half, touches up to 200 pixels right of it steer left, further right.
		foreach (var (touch, right) in new[] { (480f, false), (520f, true) })
		{
			// Position and velocity are reset for each case, so only the held touch decides the
			// sign of velocity.x. Hold gives a Began frame, then a Stationary one.
			body.position = new Vector2(-20, 0);
			body.velocity = Vector2.zero;
			Play.Hold(touch, 960, 2);
			Assert.Equal(right, body.velocity.x > 0);
		}
		// Bird at screen x 660: on the right half, touches less than 100 pixels left of it still steer right.
		foreach (var (touch, right) in new[] { (550f, false), (600f, true) })
		{
			body.position = new Vector2(10, 0);
			body.velocity = Vector2.zero;
			Play.Hold(touch, 960, 2);
			Assert.Equal(right, body.velocity.x > 0);
		}
	}

	[Fact]
	public void HeldTouchCapsTheSpeedTiltsTheBirdAndKeepsItInsideTheEdgesAndUnderTheTop()
	{
		Play.Game();
		var body = Play.Bird.GetComponent<Rigidbody2D>();
		// After 50 frames held at the far right, the horizontal speed is capped at 20 and the bird
		// leans -20.
		Play.Hold(1075, 960, 50);
		Assert.Contains("rot -20 vel (20, 7.83)", Play.Show("Bird(Clone)"));
		// After 200 more frames the bird is pinned at the edge x 42 to 3 decimals, with no
		// vertical speed and a height between 6 and 7.5.
		Play.Hold(1075, 960, 200);
		Assert.Equal(42, body.position.x, 3);
		Assert.Equal(0, body.velocity.y);
		Assert.InRange(body.position.y, 6, 7.5f);
		// Holding on the far left for 400 frames takes it to the other edge at -42 and leans it
		// the other way.
		Play.Hold(100, 960, 400);
		Assert.Equal(-42, body.position.x, 3);
		Assert.Contains("rot 20", Play.Show("Bird(Clone)"));
	}

	[Fact]
	public void SpawnerDropsRandomPooledObstaclesThatFallSwayAndGoBackPastTheBottom()
	{
		Play.Game();
		// Before the first key, even 2 s pass without any obstacle sprite.
		Play.Run("wait 2");
		Assert.DoesNotContain(Host.Show(), l => l.Contains("sprite"));
		Play.Run("key");
		var first = Play.FirstObstacle();
		Play.Run("wait 0.033");
		// 0.033 s after it appears, the obstacle is at x 0, y 149.03, falls at 58 with no gravity
		// and uses one of six sprites.
		Assert.Matches(@"\(0, 149.03, -31\) vel \(0, -58\) gravity 0 sprite (rock|log|branch)[12]$", Play.Show(first.name));
		// A velocity_trigger contact makes it sway away from x 0.
		Play.Run("hit " + first.name + " velocity_trigger", "wait 1");
		Assert.NotEqual(0, first.transform.position.x);
		int frames = 0;
		// Frames are counted until it goes inactive, capped at 300, and deactivation must come
		// after 190 to 210 waits of 0.016 s.
		for (; first.activeSelf && frames < 300; frames++) Play.Run("wait 0.016");
		Assert.InRange(frames, 190, 210);
		Assert.True(first.transform.position.y < -100);
		Assert.True(Host.Show().Count(l => l.Contains("(Clone)") && l.Contains("sprite")) >= 3);
		Assert.NotNull(GameObject.Find("Cloud(Clone)"));
	}

	[Fact]
	public void DestroyoffscrKeepsWhatIsStillComingIn()
	{
		Play.Game();
		Play.Run("key");
		var first = Play.FirstObstacle();
		Play.Run("wait 0.5");
		Assert.True(first.activeSelf && first.transform.position.y > 100);
		// Still above 100 after 0.5 s, the obstacle stays active while it falls; with velocityy
		// set to 58 it goes inactive within 0.05 s.
		first.GetComponent<Instantvelocity>().velocityy = 58;
		Play.Run("wait 0.05");
		Assert.False(first.activeSelf);
	}

	[Fact]
	public void PointsAndStarsAddToTheCountAndTheBestIsKept()
	{
		Play.Game();
		// Three Points contacts and one Star_points contact reach 5, so a star counts 2, and the
		// best is stored at that same 5.
		Play.Score(3);
		Assert.EndsWith("sound on", Play.Show("points_sound"));
		Play.Score(1, "Star_points");
		Assert.Contains("text \"5\" on", Play.Show("CountText"));
		Assert.Equal(5, PlayerPrefs.GetFloat("BestTime"));
		Assert.EndsWith("sound on", Play.Show("starpoints"));
		Play.Run("wait 0.4");
		Assert.EndsWith("sound off", Play.Show("points_sound"));
		Assert.EndsWith("sound off", Play.Show("starpoints"));
	}

	[Fact]
	public void MilestonesFireOnceEachThenTheSpawnersStopAndTheStarsDisappearOnTheBird()
	{
		// Handlers are added before the game loads, and each counts how many times its event fired
		// during this run.
		var fired = new Dictionary<string, int>();
		void Count(string e) => fired[e] = fired.GetValueOrDefault(e) + 1;
		Spawner._velocity += () => Count("velocity");
		Spawner._ball_starcall += () => Count("stars");
		Spawner._Plant += () => Count("plant");
		Spawner._callgrashop += () => Count("grashop");
		Spawner._Fire += () => Count("fire");
		Spawner._Getclouds += () => Count("clouds");
		Spawner._candicall += () => Count("sweets");
		Spawner._flappycall += () => Count("flappy");
		Spawner._disble_sd_sp += () => Count("stop");
		Spawner._love_mate += () => Count("mate");
		Play.Game();
		Play.Run("key");
		// Each step gives the score that must fire the event and, where there is one, an object
		// that must exist afterwards.
		var steps = new (int score, string name, string shown)[] { (11, "velocity", "velocity_trigger"), (19, "stars", "Star(Clone)"),
			(51, "plant", "plant_trigger"), (91, "grashop", "grashop_trigger"), (151, "fire", "fire_trigger"), (241, "clouds", "clouds_trigger"),
			(321, "sweets", "sweets_sign"), (401, "flappy", null), (501, "stop", null), (502, "mate", null) };
		foreach (var (score, name, shown) in steps)
		{
			// The bird's current count is read so scoring stops one point short of the milestone,
			// where the event must not have fired yet.
			Play.Score(score - 1 - (int)Play.Find<pointscal>("Bird(Clone)").count);
			Assert.False(fired.ContainsKey(name));
			Play.Score(1);
			Play.Run("wait 1");
			Assert.Equal(1, fired[name]);
			if (shown != null) Assert.NotNull(GameObject.Find(shown));
			if (name == "stars")
			{
				var star = GameObject.Find("Star(Clone)");
				// A Player contact on the spawned star makes it inactive.
				Play.Run("hit Star(Clone) Player");
				Assert.False(star.activeSelf);
			}
			if (name == "flappy")
			{
				// After 10 s a Flappy clone moves left at a steady 20, while its vertical speed
				// swings past +30 and -30 within 80 frames.
				Play.Run("wait 10");
				var wave = GameObject.Find("Flappy(Clone)").GetComponent<Rigidbody2D>();
				var speeds = Enumerable.Range(0, 80).Select(_ => { Play.Run("wait 0.016"); return wave.velocity.y; }).ToList();
				Assert.True(speeds.Min() < -30 && speeds.Max() > 30 && wave.velocity.x == -20);
			}
		}
		// Twenty points past the last step fire no event a second time.
		Play.Score(20);
		Assert.All(steps, step => Assert.Equal(1, fired[step.name]));
		Assert.False(Play.Find<Spawner>("Spawner").disable_spawner);
		Assert.False(Play.Find<Sd_Spawner>("Sd_Spawner").disable_spawner);
		Assert.False(Play.Find<flappy_Spawner>("flappy_Spawner").flappy_spa_end);
	}

	[Fact]
	public void NoMilestoneFiresPast600()
	{
		int fired = 0;
		Spawner._Plant += () => fired++;
		Spawner._love_mate += () => fired++;
		Play.Game();
		// All 601 contacts are sent back to back, with no wait between them and no key pressed
		// first. After that neither plant, due at 51, nor mate, due at 502, has fired.
		for (int i = 0; i < 601; i++) Play.Run("hit Bird(Clone) Points");
		Play.Run("wait 0.5");
		Assert.Equal(0, fired);
		Assert.Null(Play.Show("plant_trigger"));
	}

	[Fact]
	public void TaggedContactsTurnOnTheSceneryThatSwingsSpinsAndScrolls()
	{
		Play.Game();
		// The grasshopper swings right for a second and left for a quarter.
		var hopper = Play.Find<check_triggers>("check_triggers").Grashop;
		hopper.GetComponent<Grashop_mov>().Left_dis = 0.25f;
		// Each contact uses the tag that turns one piece of scenery on.
		Play.Run("hit Callplant outsideplant", "hit Callclouds outside", "hit Fire outsidefire", "hit grashop_on_off outsidegrsh", "hit check_triggers outside");
		Assert.StartsWith("plant (-30, -70, -34)", Play.Show("plant"));
		Assert.StartsWith("fire (30, -70, -36)", Play.Show("fire"));
		Assert.StartsWith("grasshopper (0, -60, -38)", Play.Show("grasshopper"));
		Assert.StartsWith("cloud (0, 50, -36)", Play.Show("cloud"));
		float sun = GameObject.Find("sun").transform.rotation.z, stars = Play.Find<MeshRenderer>("stars").material.GetTextureOffset("_MainTex").y;
		Play.Run("wait 0.5");
		// After 0.5 s both the cloud and the grasshopper are at x 10, to one decimal place.
		Assert.Equal(10, GameObject.Find("cloud").transform.position.x, 1);
		Assert.Equal(10, GameObject.Find("grasshopper").transform.position.x, 1);
		Play.Run("wait 0.5");
		// In the next 0.5 s the cloud turns back and moves left by more than 5, while the sun's
		// rotation and the stars' texture offset have grown.
		float x = GameObject.Find("cloud").transform.position.x;
		Play.Run("wait 0.5");
		Assert.True(GameObject.Find("cloud").transform.position.x < x - 5);
		Assert.True(GameObject.Find("sun").transform.rotation.z > sun);
		Assert.True(Play.Find<MeshRenderer>("stars").material.GetTextureOffset("_MainTex").y > stars);
		Play.Run("wait 0.5");
		// With the shortened left swing, the grasshopper is at 29.33 after 2 s, to one decimal
		// place.
		Assert.Equal(29.33, hopper.transform.position.x, 1);
	}

	[Fact]
	public void GetbigGrowsTheBirdThenShrinksItBack()
	{
		Play.Game();
		Play.Run("hit Bird(Clone) Getbig");
		// Getbig sets scale 1.5 at once and 1.2 by 0.1 s. It is still 1.2 at 2.45 s, and by 2.5 s
		// the scale is gone and the Getsmall sound plays.
		Assert.Contains("scale (1.5, 1.5, 1.5)", Play.Show("Bird(Clone)"));
		Assert.EndsWith("sound on", Play.Show("DM-CGS-32"));
		Play.Run("wait 0.1");
		Assert.Contains("scale (1.2, 1.2, 1.2)", Play.Show("Bird(Clone)"));
		Play.Run("wait 2.35");
		Assert.Contains("scale (1.2, 1.2, 1.2)", Play.Show("Bird(Clone)"));
		Play.Run("wait 0.05");
		Assert.DoesNotContain("scale", Play.Show("Bird(Clone)"));
		Assert.EndsWith("sound off", Play.Show("DM-CGS-32"));
		Assert.EndsWith("sound on", Play.Show("Getsmall"));
	}

	[Fact]
	public void Past501TheBirdsMeetAndTheEndingShows()
	{
		Play.Game();
		Play.Run("key");
		// 502 contacts pass both the stop at 501 and the mate at 502. The count is then hidden and
		// the heart and congrats images are shown.
		for (int i = 0; i < 502; i++) Play.Run("hit Bird(Clone) Points");
		Play.Run("wait 0.1");
		Assert.EndsWith("sound on", Play.Show("flapsound"));
		Assert.EndsWith("sound on", Play.Show("finishaudio"));
		Assert.Contains("text \"502\" off", Play.Show("CountText"));
		Assert.EndsWith("image on", Play.Show("Heart"));
		Assert.EndsWith("image on", Play.Show("congrats"));
		Assert.EndsWith("canvas off", Play.Show("Canvas2"));
		// Canvas2 is still off at 2.4 s and on by 2.55 s.
		Play.Run("wait 2.3");
		Assert.EndsWith("canvas off", Play.Show("Canvas2"));
		Play.Run("wait 0.15");
		Assert.EndsWith("canvas on", Play.Show("Canvas2"));
		Assert.EndsWith("canvas on", Play.Show("Canvas3"));
		Play.Run("wait 1");
		// A second later the two birds stand 10 units apart at the same height, and flapping has
		// stopped.
		Assert.StartsWith("Bird(Clone) (-4.4, 16.07, -38)", Play.Show("Bird(Clone)"));
		Assert.StartsWith("female_bird (5.6, 16.07, -38)", Play.Show("female_bird"));
		Assert.EndsWith("sound off", Play.Show("flapsound"));
	}

	[Fact]
	public void TheGameSceneFitsTheScreen()
	{
		Play.Game();
		Play.Run("wait 0.4");
		var shown = Host.Show().ToList();
		// These positions fit a 1080 by 1920 screen, the size of the dead_fade overlay drawn here.
		foreach (var line in new[] { "Main Camera (0, 0, -50) size 80", "GO_collider (0, -150, -49)", "SL_collidor (45, 0, -49)",
			"SL_collidor2 (-45, 0, -49)", "test (540, 0, -49)", "positiontest (0, 0, -49)", "addmanager (0, 0, 0)",
			"sky (0, 0, 10) scale (96, 160, 1) offset (0, 0) tiling (3, 3.33) layer fog 0",
			"bk_clouds (0, 0, 8) offset (0, 0) tiling (1, 1) layer sun 0", "gui dead_fade (0, 0, 1080, 1920) alpha 0.6" })
			Assert.Contains(line, shown);
		Assert.StartsWith("Bird(Clone) (0, -18.93, -38)", Play.Show("Bird(Clone)"));
	}
}
