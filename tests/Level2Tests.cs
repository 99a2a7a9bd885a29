// Level 2 and the ad at its Next, with the paths a drag rests on.
using UnityEngine;
using Xunit;

public class Level2Tests
{
	[Fact]
	public void BoxesCartRubbishAndStainsLeadToLevelThreeWithTheInterstitial ()
	{
		// myad is static game state; it is set before the level so the Next click at the end goes
		// through the interstitial.
		GameManager.Instance.myad = true;
		// The three boxes are dropped about one unit apart in x, and 0.1 s of frames lets the
		// drops settle before box3a is read.
		Game game = new Game (2).Do ("drag box1 -4.4 -1.4", "drag box2 -3.4 -1.4", "drag box3 -2.4 -1.5", "wait 0.1");
		Assert.Equal (1f, Game.Sprite ("box3a").color.a);
		game.Do ("drag cart -0.5 -2.2", "wait 0.1");
		Assert.Null (GameObject.Find ("cart"));
		for (int i = 1; i <= 4; i++) {
			// Each rubbish drop gets 1.2 s, and after the last one garbeg4 is at sorting order 0.
			game.Do ("drag garbeg" + i + " 3.4 -2", "wait 1.2");
		}
		Assert.Equal (0, Game.Sprite ("garbeg4").SortingOrder);
		game.Do ("wait 1.2", "drag stainBrush -1.5 0 1", "drag stainBrush 3.67 0.36 1", "drag stainBrush 2.29 -1.1 1", "wait 2.2");
		// After three stain-brush strokes and 2.2 s, the brush's x is compared exactly with
		// 7.492332.
		Assert.Equal (7.492332f, Game.Find ("stainBrush").position.x);
		game.Do ("drag waterBrush 0.45 -1 1", "drag waterBrush 2.18 0.7 1", "drag waterBrush -0.42 0.8 1", "drag waterBrush -3.13 0.66 1", "wait 2.2");
		Assert.True (Game.Sprite ("stain7").color.a <= 0f);
		Assert.Equal (4f, Game.Find ("btnNext").position.x);
		game.Do ("click btnNext");
		// Carriage returns are stripped so the check holds with either line ending, and the ad
		// line must come directly before the level line.
		Assert.Contains ("[ad interstitial]\n[level 3]", game.Output.Replace ("\r", ""));
		Assert.True (GameManager.Instance.myad);
	}

	[Fact]
	public void ItemsDroppedAwayGoBackAndStainsFadeOnlyUnderTheBrush ()
	{
		// A drop at the origin is away from every place, so box1 is found back at (-1.5, 2.2).
		Game game = new Game (2).Do ("drag box1 0 0");
		Assert.Equal (-1.5f, Game.Find ("box1").position.x);
		Assert.Equal (2.2f, Game.Find ("box1").position.y);
		for (int i = 0; i < 4; i++) {
			// moveInBrush is sent four times straight to scene2, which skips the earlier steps of
			// the level.
			GameObject.Find ("scene2").SendMessage ("moveInBrush");
		}
		game.Do ("wait 1.2", "drag stainBrush -3 0 0.5");
		// A stroke at x -3 leaves stain1 at full alpha, while one at x -1.5 plus 0.5 s brings it
		// to about 0.4.
		Assert.Equal (1f, Game.Sprite ("stain1").color.a);
		game.Do ("drag stainBrush -1.5 0 0.5", "wait 0.5");
		Assert.Equal (0.4f, Game.Sprite ("stain1").color.a, 0.03f);
		Assert.Equal (new Vector3 (-3.492332f, -1.156451f, 0f), Game.Find ("stainBrush").position);
	}
}
