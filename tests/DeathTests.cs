/*
 * Drives the game scene to a death through the Play helpers and checks what the host prints and
 * shows afterwards. Kill presses a key, scores two points, waits for the first obstacle and sends
 * the bird a Deadly contact. GameOver follows that with a wait and a Col_Gameover contact, which
 * opens the game-over screen. The tests check the short windows of the flash, camera and sounds
 * after a death, the canvases and paused time at game over, reloading through Replay and Restart,
 * and the banner calls made at set scores.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>Death, game over, replay and restart, and banners.</summary>
public class DeathTests
{
	/// <summary>A run with two points and an obstacle on the way, ended by a Deadly contact.</summary>
	static GameObject Kill()
	{
		Play.Game();
		Play.Run("key");
		Play.Score(2);
		var obstacle = Play.FirstObstacle();
		Play.Run("wait 0.1", "hit Bird(Clone) Deadly");
		return obstacle;
	}

	/// <summary>Falls below the screen, then meets the game-over collider.</summary>
	static void GameOver()
	{
		Play.Run("wait 2", "hit Bird(Clone) Col_Gameover");
	}

	[Fact]
	public void DeadlyContactKillsTheBirdShakesFlashesReplacesTheBannerAndStopsAllThatListens()
	{
		var obstacle = Kill();
		// \r is stripped so the expected order of destroy, reload at Bottom and show holds for
		// either line ending.
		Assert.EndsWith("banner destroyed\nbanner loaded at Bottom\nbanner shown\n", Play.Out.ToString().Replace("\r", ""));
		Assert.EndsWith("vel (0, 0) gravity 7 collider off Flying=3", Play.Show("Bird(Clone)"));
		Assert.EndsWith("sound on", Play.Show("DM-CGS-48"));
		// Right after the contact the camera is away from its rest position, and it must be back
		// there after the later 0.35 second wait.
		Assert.NotEqual(new Vector3(0, 0, -50), GameObject.Find("Main Camera").transform.position);
		// The flash exists 0.016 s after the contact and is gone by 0.049 s, so it lasts for a
		// window between those two times.
		Play.Run("wait 0.016");
		Assert.NotNull(Play.Show("flash"));
		Play.Run("wait 0.033");
		Assert.Null(Play.Show("flash"));
		Assert.EndsWith("sound off", Play.Show("gameOver"));
		Play.Run("wait 0.35");
		Assert.EndsWith("sound on", Play.Show("gameOver"));
		Assert.Equal(new Vector3(0, 0, -50), GameObject.Find("Main Camera").transform.position);

		// The state is recorded now so a second Deadly contact and 3 s can be shown to change
		// nothing: the obstacle stays put, no sprite appears and nothing more is printed.
		var at = obstacle.transform.position;
		var obstacles = Host.Show().Count(l => l.Contains("sprite"));
		var stars = Play.Find<Animatied_Stars>("stars");
		Assert.Equal(new Vector2(0, 0.01f), stars.speed);
		// Only the output length is compared, so any new printed line makes the test fail.
		int lines = Play.Out.ToString().Length;
		Play.Run("hit Bird(Clone) Deadly", "wait 3");
		Assert.Equal(at, obstacle.transform.position);
		Assert.Equal(obstacles, Host.Show().Count(l => l.Contains("sprite")));
		Assert.False(Play.Find<Spawner>("Spawner").active);
		Assert.Equal(lines, Play.Out.ToString().Length);
	}

	[Fact]
	public void BelowTheScreenTheColliderComesBackAndGameOverShowsTheCanvasesAndPausesTime()
	{
		Kill();
		// Still one second after death the collider is off, so the first Col_Gameover contact
		// arrives while it is off.
		Play.Run("wait 1");
		Assert.Contains("collider off", Play.Show("Bird(Clone)"));
		Play.Run("hit Bird(Clone) Col_Gameover", "wait 1");
		Assert.True(Play.Bird.transform.position.y < -130);
		Assert.DoesNotContain("collider off", Play.Show("Bird(Clone)"));
		// That first contact opens no game-over canvas.
		Assert.EndsWith("canvas off", Play.Show("Canvas4"));
		// This second contact comes after the collider is back on, and only this one shows the
		// four canvases.
		Play.Run("hit Bird(Clone) Col_Gameover");
		foreach (var canvas in new[] { "Canvas2", "Canvas3", "Canvas4", "Canvas5" }) Assert.EndsWith("canvas on", Play.Show(canvas));
		// The best of 2 is on screen, while the current count keeps the same value but is hidden.
		Assert.Contains("text \"2\" on", Play.Show("Hscore"));
		Assert.Contains("text \"2\" off", Play.Show("CountText"));
		Assert.EndsWith("sound on", Play.Show("Success"));
		Assert.Equal(0, Time.timeScale);
		// With timeScale at 0, a full second of waiting must leave the bird's height unchanged.
		var y = Play.Bird.transform.position.y;
		Play.Run("wait 1");
		Assert.Equal(y, Play.Bird.transform.position.y);
	}

	[Fact]
	public void ReplayAndRestartLoadTheGameAgainAtTheSameZoomWithTheBestKept()
	{
		Kill();
		// A Replay press right after death, before game over, loads nothing: no "scene 2" appears
		// after the last banner destroy.
		Play.Run("press Replay");
		Assert.DoesNotContain("scene 2", Play.Out.ToString().Split("banner destroyed").Last());
		GameOver();
		// Each pass starts from a game-over screen. It then ends the new run with one point and
		// another game over, so the next button meets the same state and the best stays at 2.
		foreach (var button in new[] { "Replay", "Restart" })
		{
			// The output is cleared so the load must be the first thing printed after the press.
			Play.Out.GetStringBuilder().Clear();
			Play.Run("press " + button, "wait 0.1");
			Assert.StartsWith("scene 2", Play.Out.ToString());
			Assert.Equal(1, Time.timeScale);
			Assert.Contains("Main Camera (0, 0, -50) size 80", Host.Show());
			Assert.Contains("GO_collider (0, -150, -49)", Host.Show());
			Assert.StartsWith("Bird(Clone) (0, -18.93, -38)", Play.Show("Bird(Clone)"));
			Assert.Contains("text \"0\" on", Play.Show("CountText"));
			Assert.Contains("text \"2\" off", Play.Show("Hscore"));
			Play.Run("key");
			Play.Score(1);
			Play.Run("hit Bird(Clone) Deadly");
			GameOver();
		}
	}

	[Fact]
	public void SpawnerHidesTheBannerAt3AndShowsItAt23()
	{
		Play.Boot(1);
		// Scene 2 is loaded directly without pressing Play, and three points then print no banner
		// line at all.
		SceneManager.LoadScene(2);
		Play.Run("wait 0.1");
		Play.Score(3);
		Assert.DoesNotContain("banner", Play.Out.ToString());

		Play.Game();
		Play.Score(2);
		// Output is cleared at score 2, so the hide printed on the third point is the only line.
		Play.Out.GetStringBuilder().Clear();
		Play.Score(1);
		Play.Run("wait 0.5");
		Assert.Equal("banner hidden\n", Play.Out.ToString().Replace("\r", ""));
		// Points 4 to 22 print nothing further, and the 23rd shows the banner again.
		Play.Score(19);
		Assert.Equal("banner hidden\n", Play.Out.ToString().Replace("\r", ""));
		Play.Score(1);
		Assert.Equal("banner hidden\nbanner shown\n", Play.Out.ToString().Replace("\r", ""));
	}
}
