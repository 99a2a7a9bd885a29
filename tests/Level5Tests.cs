// Level 5's rubbish, shirts and brushes through the player, and their error paths.
using UnityEngine;
using Xunit;

public class Level5Tests
{
	[Fact]
	public void RubbishShirtsAndBrushesThenNextLoadsLevelSix ()
	{
		Game game = new Game (5);
		for (int i = 1; i <= 5; i++) {
			// All five rubbish items are dropped at the basket point (3.4, -1.8).
			game.Do ("drag garbeg" + i + " 3.4 -1.8");
		}
		game.Do ("wait 1.2");
		// garbeg5 ends at (3.455251, -2.05), not where it was dropped, and is compared exactly.
		Assert.Equal (new Vector3 (3.455251f, -2.05f, 0f), Game.Find ("garbeg5").position);
		Assert.Equal (0, Game.Sprite ("garbeg5").SortingOrder);
		for (int i = 1; i <= 12; i++) {
			// Each of the twelve shirts is clicked once, after the rubbish is in.
			game.Do ("click shirt" + i);
		}
		game.Do ("wait 2.6");
		Assert.Equal (3.92f + 15f, Game.Find ("shirt12").position.x);
		// By then the water brush has come in to (-3.492332, -1.156451).
		Assert.Equal (new Vector3 (-3.492332f, -1.156451f, 0f), Game.Find ("waterBrush").position);
		game.Do ("drag waterBrush 1.65 -0.64 1", "drag waterBrush -0.62 -0.73 1", "drag waterBrush -3.13 -0.74 1", "wait 2.1");
		Assert.True (Game.Sprite ("stain3").color.a <= 0f);
		Assert.Equal (new Vector3 (-3.483752f, -1.156451f, 0f), Game.Find ("stainBrush").position);
		game.Do ("drag stainBrush -1.68 -1.19 1", "drag stainBrush 1.15 -1.19 1", "wait 2.2");
		Assert.True (Game.Sprite ("stain5").color.a <= 0f);
		// The dots must match as a run, so a shorter run fails the check.
		Assert.Contains ("Done......................", game.Output);
		// shirt1 ends at x -3.959752, the same x it keeps in the other test.
		Assert.Equal (-3.959752f, Game.Find ("shirt1").position.x);
		Assert.Equal (new Vector3 (4f, 2.5f, 0f), Game.Find ("btnNext").position);
		game.Do ("click btnNext");
		Assert.Equal (6, Application.loadedLevel);
	}

	[Fact]
	public void ShirtIgnoresClicksBeforeTheRubbishAndRubbishOutsideTheBasketGoesBack ()
	{
		// shirt1 clicked before the rubbish stays at (-3.959752, 1.2); garbeg1 dropped at (2,
		// -1.5), outside the basket, goes back to (-4.5, -2.4) and keeps its drag script.
		Game game = new Game (5).Do ("click shirt1", "wait 2", "drag garbeg1 2 -1.5");
		Assert.Equal (new Vector3 (-3.959752f, 1.2f, 0f), Game.Find ("shirt1").position);
		Assert.Equal (new Vector3 (-4.5f, -2.4f, 0f), Game.Find ("garbeg1").position);
		Assert.NotNull (GameObject.Find ("garbeg1").GetComponent<Drag_scene5> ());
	}
}
