// Level 6 through the player, then its error paths.
using UnityEngine;
using Xunit;

public class Level6Tests
{
	/// <summary>
	/// The five rubbish drops onto the basket point are shared by two tests.
	/// </summary>
	static readonly string[] rubbish = { "drag garbeg1 3.4 -1.8", "drag garbeg2 3.4 -1.8", "drag garbeg3 3.4 -1.8", "drag garbeg4 3.4 -1.8", "drag garbeg5 3.4 -1.8" };

	[Fact]
	public void RubbishBrushesAndNextLoadLevelSeven ()
	{
		// Do returns the same Game, so the rubbish and the wait chain onto one player.
		Game game = new Game (6).Do (rubbish).Do ("wait 2.5");
		Assert.Equal (-3.492332f, Game.Find ("waterBrush").position.x);
		Assert.Equal (0, Game.Sprite ("garbeg5").SortingOrder);
		// stain4 before the last of stain1 to stain3: only their zones bring the stain brush in.
		game.Do ("drag waterBrush 1.65 -0.64 1", "drag waterBrush -0.62 -0.73 1", "drag waterBrush -0.28 0.74 1", "drag waterBrush -3.13 -0.74 1", "wait 2.5");
		// The stain brush then stands at x -3.483752, just right of the water brush's -3.492332.
		Assert.Equal (-3.483752f, Game.Find ("stainBrush").position.x);
		game.Do ("drag stainBrush -2.75 0.28 1", "drag stainBrush 0.49 0.21 1", "wait 2.5");
		for (int i = 1; i <= 6; i++) {
			// All six stains must reach alpha 0 or below.
			Assert.True (Game.Sprite ("stain" + i).color.a <= 0f);
		}
		Assert.Contains ("Done......................", game.Output);
		// No text containing Exception may appear in the output of the whole level.
		Assert.DoesNotContain ("Exception", game.Output);
		Assert.Equal (4f, Game.Find ("btnNext").position.x);
		game.Do ("click btnNext");
		Assert.Equal (7, Application.loadedLevel);
	}

	[Fact]
	public void RateUsReplayAndHomeWorkFromTheStart ()
	{
		// Rate Us prints the store link, and Replay loads level 1 rather than the level just
		// played.
		Game game = new Game (6).Do ("click btnRateUs", "click btnReplay");
		Assert.Contains ("[open market://details?id=com.kidsgame.cleanup]", game.Output);
		Assert.Equal (1, Application.loadedLevel);
		// A fresh Game at level 6 checks Home on its own: it loads level 0.
		new Game (6).Do ("click btnHome");
		Assert.Equal (0, Application.loadedLevel);
	}

	[Fact]
	public void RubbishOutsideTheBasketGoesBackAndNextWaitsOffScreen ()
	{
		// garbeg1 dropped at the origin goes back to (-4.4, -2.5), and a Next clicked before the
		// level is done leaves level 6 loaded.
		new Game (6).Do ("drag garbeg1 0 0", "click btnNext");
		Assert.Equal (new Vector3 (-4.4f, -2.5f, 0f), Game.Find ("garbeg1").position);
		Assert.Equal (6, Application.loadedLevel);
	}

	[Fact]
	public void StainFadesOnlyWhileTheBrushIsOverIt ()
	{
		// A brush drag to (3, 1), away from stain1, leaves the stain at full alpha.
		Game game = new Game (6).Do (rubbish).Do ("wait 2.5", "drag waterBrush 3 1 1");
		Assert.Equal (1f, Game.Sprite ("stain1").color.a);
		// A drag ending with 0.5 over the stain, then 1 s, leaves 0.4, and the brush is back at x
		// -3.492332.
		game.Do ("drag waterBrush 1.65 -0.64 0.5", "wait 1");
		Assert.Equal (0.4f, Game.Sprite ("stain1").color.a, 0.001f);
		Assert.Equal (-3.492332f, Game.Find ("waterBrush").position.x);
	}
}
