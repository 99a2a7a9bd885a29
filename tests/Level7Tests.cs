// Level 7 through the player, its end with the interstitial, then its error paths.
using UnityEngine;
using Xunit;

public class Level7Tests
{
	/// <summary>
	/// The five litter drops go to (-3.7, -2.1).
	/// </summary>
	static readonly string[] litter = { "drag garbeg1 -3.7 -2.1", "drag garbeg2 -3.7 -2.1", "drag garbeg3 -3.7 -2.1", "drag garbeg4 -3.7 -2.1", "drag garbeg5 -3.7 -2.1" };

	/// <summary>
	/// The litter, the eight parts and the plane: the frames are down.
	/// </summary>
	static Game FramesDown ()
	{
		// Litter first, then 1.2 s; the eight part buttons and the plane are clicked in order, and
		// 1.6 s lets the frames come down.
		Game game = new Game (7).Do (litter).Do ("wait 1.2");
		for (int i = 1; i <= 8; i++) {
			game.Do ("click btn" + i);
		}
		return game.Do ("click plane", "wait 1.6");
	}

	[Fact]
	public void PlaysToTheEndShowsTheInterstitialAndTheEndButtonsWork ()
	{
		// The interstitial is set up before the level, and its line must appear in the output once
		// the level ends.
		MyAdsManager.InitializeAdmobInterstitial ();
		Game game = FramesDown ();
		Assert.Equal (0f, Game.Find ("fram2").position.y);
		Assert.Equal (0, Game.Sprite ("garbeg5").SortingOrder);
		// Both wings go on their outlines, then the glue twice with 1.6 s between, and 5.2 s for
		// the result.
		game.Do ("drag wing1 -1.35 1.1", "drag wing2 -1.35 -0.6", "drag glue -1.6 0.2", "wait 1.6", "drag glue -1.6 0.2", "wait 5.2");
		Assert.Equal (1f, Game.Sprite ("wing2a").color.a);
		Assert.Equal (1f, Game.Sprite ("plane1 (1)").color.a);
		Assert.Equal (6f, Game.Find ("fram1").position.y);
		// Five water-brush strokes and 2.1 s end the level: the interstitial shows, and Home and
		// Replay come to y -1.25 and 1.17.
		game.Do ("drag waterBrush -3.2 -0.4 1", "drag waterBrush 3.55 -0.32 1", "drag waterBrush 4.55 0.31 1", "drag waterBrush -4.2 0.3 1", "drag waterBrush -3.47 -1.4 1", "wait 2.1");
		Assert.Contains ("[ad interstitial]", game.Output);
		Assert.Equal (-1.25f, Game.Find ("btnHome").position.y);
		Assert.Equal (1.17f, Game.Find ("btnReplay").position.y);
		game.Do ("click btnRateUs", "click btnReplay");
		Assert.Contains ("[open market://details?id=com.kidsgame.cleanup]", game.Output);
		// Replay leads to level 1 here too.
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void ButtonsThatAreOffIgnoreClicks ()
	{
		// Before the litter, btn1, the plane and the wing drag have no effect, and wing1 still
		// exists after 2 s.
		Game game = new Game (7).Do ("click btn1", "click plane", "drag wing1 -1.35 1.1", "wait 2");
		Assert.NotNull (GameObject.Find ("wing1"));
		// After the litter, btn1 clicked twice counts once, and the plane with one part leaves
		// fram1 up at y 6.
		game.Do (litter).Do ("wait 1.2", "click btn1", "click btn1", "click plane", "wait 2");
		Assert.Equal (1, GameObject.Find ("scene7").GetComponent<scene7> ().btnCounter);
		Assert.Equal (6f, Game.Find ("fram1").position.y);
	}

	[Fact]
	public void WingDroppedAwayFromItsOutlineGoesBack ()
	{
		// wing1 dropped at (0, -2) goes back to local (-0.6, 1.2), and its outline wing1a stays at
		// alpha 0.
		FramesDown ().Do ("drag wing1 0 -2");
		Assert.Equal (new Vector3 (-0.6f, 1.2f, 0f), Game.Find ("wing1").localPosition);
		Assert.Equal (0f, Game.Sprite ("wing1a").color.a);
	}
}
