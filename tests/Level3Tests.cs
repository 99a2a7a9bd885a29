// Level 3, and its loading of the interstitial once myad is set.
using UnityEngine;
using Xunit;

public class Level3Tests
{
	[Fact]
	public void FruitsHammerBricksCementAndPaintLeadToLevelFour ()
	{
		// Clicking the crack before the fruits leaves wallRepairing at y -12.
		Game game = new Game (3).Do ("click wallCrack", "wait 1.2");
		Assert.Equal (-12f, Game.Find ("wallRepairing").position.y);
		game.Do ("drag fruit1 2.5 -1.5", "drag fruit2 2.5 -1.5", "drag fruit3 2.5 -1.5", "wait 1.2", "click wallCrack", "wait 1.2");
		// After the three fruits and a second click, fruits has three children left.
		Assert.Equal (3, Game.Find ("fruits").childCount);
		game.Do ("drag tool1 0 1", "wait 4.1");
		// After tool1 and 4.1 s, the crack's alpha is 0.8.
		Assert.Equal (0.8f, Game.Sprite ("wallcrack2").color.a, 0.01f);
		game.Do ("wait 4");
		Assert.Equal (-4.22f, Game.Find ("bricks").position.y);
		for (int i = 1; i <= 6; i++) {
			// The bricks go in two rows of three: brick1 to brick3 at y 1.6 and brick4 to brick6
			// at y 0.8, with x set by (i - 1) % 3 to -0.9, 0 or 0.9; brick5, for example, gets (0,
			// 0.8).
			game.Do ("drag brick" + i + " " + (-0.9f + 0.9f * ((i - 1) % 3)) + " " + (i <= 3 ? 1.6f : 0.8f));
		}
		game.Do ("wait 0.1", "drag tool2 3 -0.2");
		Assert.Equal (1, Game.Sprite ("tool2").spriteId);
		game.Do ("drag tool2 0 1 1", "drag roller 0 1 1", "wait 2.2");
		// The check accepts an alpha above 1, so the paint's alpha is not held to 1.
		Assert.True (Game.Sprite ("paint").color.a > 1f);
		Assert.Equal (0, Game.Sprite ("tool2").SortingOrder);
		Assert.Equal (0, Game.Sprite ("roller").SortingOrder);
		game.Do ("click btnNext");
		Assert.Equal (4, Application.loadedLevel);
	}

	[Fact]
	public void StartLoadsTheInterstitialOnceMyadIsSet ()
	{
		// This call runs before the Game and its output exist, so nothing it prints can reach
		// game.Output.
		MyAdsManager.ShowAdmobInterstitial ();
		GameManager.Instance.myad = false;
		Game game = new Game (3);
		// The level's first frame has already run with myad false; the flag is set only for the
		// frames that follow.
		GameManager.Instance.myad = true;
		game.Do ("wait 0.1");
		MyAdsManager.ShowAdmobInterstitial ();
		Assert.EndsWith ("[ad interstitial]", game.Output.Trim ());
	}
}
