using UnityEngine;
using Xunit;

/// <summary>What the scripts rest on in the engine stand-in, through the game's own scripts.</summary>
public class EngineTests
{
	[Fact]
	public void ClicktocontinueWaitsInScaledTimeAndNotWhilePaused()
	{
		Play.Boot();
		Time.timeScale = 0;
		// With timeScale 0, a whole second does not finish the wait after the click; at timeScale
		// 1, 0.2 s does.
		Play.Run("click", "wait 1");
		Assert.DoesNotContain("scene 1", Play.Out.ToString());
		Time.timeScale = 1;
		Play.Run("wait 0.2");
		Assert.Contains("scene 1", Play.Out.ToString());
	}

	[Fact]
	public void PooledCloudDespawnsItselfAndIsReused()
	{
		Play.Game();
		Play.Run("wait 4");
		var cloud = GameObject.Find("Cloud(Clone)");
		Assert.Equal(cloud.transform, cloud.GetComponent<Destroyoffscr>().prefab);
		// Both loops stop after 900 frames, so a cloud that never leaves or returns fails the
		// assertion instead of hanging the run.
		for (int i = 0; i < 900 && cloud.activeSelf; i++) Play.Run("wait 0.016");
		Assert.False(cloud.activeSelf);
		Assert.True(cloud.transform.position.y < -Camera.main.orthographicSize);
		for (int i = 0; i < 900 && !cloud.activeSelf; i++) Play.Run("wait 0.016");
		Assert.True(cloud.activeSelf);
		Assert.True(cloud.transform.position.y > Camera.main.orthographicSize);
	}

	[Fact]
	public void BlinkOfAnUnloadedSceneSkipsItsDestroyedFlash()
	{
		Play.Game();
		var oldFlash = GameObject.Find("Main Camera").GetComponent<Blink>().flash;
		// onclick is called directly to reload the scene, and a Deadly contact afterwards must
		// still make a flash in the new scene.
		Play.Find<reply_button>("Replay").onclick();
		Play.Run("wait 0.1");
		Assert.True(oldFlash == null);
		Play.Run("hit Bird(Clone) Deadly");
		Play.Run("wait 0.016");
		Assert.NotNull(GameObject.Find("flash"));
	}
}
