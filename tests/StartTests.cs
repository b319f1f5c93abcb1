/*
 * Checks the first two scenes through the host's output: the title draws Getready and a fading
 * overlay, and a click loads the menu. On the menu, Rate prints the URL it would open, and Play
 * loads the game with a banner.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The title and the menu, from the example's scenes.</summary>
public class StartTests
{
	[Fact]
	public void TitleDrawsGetReadyFadesItsOverlayAndAClickLoadsTheMenu()
	{
		Play.Boot();
		Assert.Contains("gui Getready (0, 0, 1080, 1920) alpha 1", Host.Show());
		Assert.Contains("gui fade (0, 0, 1080, 1920) alpha 0.99", Host.Show());
		Play.Run("wait 1.2");
		Assert.Contains("gui fade (0, 0, 1080, 1920) alpha 0.03", Host.Show());
		Play.Run("wait 0.05");
		Assert.Contains("gui fade (0, 0, 1080, 1920) alpha 0", Host.Show());

		Play.Run("click");
		Assert.EndsWith("sound on", Play.Show("Title"));
		// The menu loads between 0.18 s and 0.2 s after the click.
		Play.Run("wait 0.18");
		Assert.DoesNotContain("scene 1", Play.Out.ToString());
		Play.Run("wait 0.02");
		Assert.Contains("scene 1", Play.Out.ToString());
		Assert.NotNull(Play.Show("Play"));
	}

	[Fact]
	public void PlayLoadsTheGameWithABannerAndRateOpensTheStorePage()
	{
		Play.Boot(1);
		Play.Run("press Rate");
		Assert.Matches("open URL https://\\S+", Play.Out.ToString());

		var sound = Play.Find<AudioSource>("Play");
		Time.timeScale = 0;
		Play.Run("press Play");
		Assert.True(sound.isPlaying);
		Assert.Equal(1, Time.timeScale);
		var lines = Play.Out.ToString().Split('\n').Select(l => l.Trim()).ToList();
		// Trimmed lines end with the empty entry after the last line break, so the three lines
		// before it are taken.
		Assert.Equal(new[] { "banner loaded at Bottom", "banner shown", "scene 2" }, lines.Skip(lines.Count - 4).Take(3));
		Assert.NotNull(Play.Show("Bird(Clone)"));
	}
}
