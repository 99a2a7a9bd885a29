// Level 4's shower and towel through the player, and their error paths.
using UnityEngine;
using Xunit;

public class Level4Tests
{
	/// <summary>
	/// Looks up the scene's Particle System afresh on each read and reports whether it is playing.
	/// </summary>
	static bool Spraying {
		get { return GameObject.Find ("Particle System").GetComponent<ParticleSystem> ().isPlaying; }
	}

	[Fact]
	public void ShowerAndTowelThreeTimesThenNextShowsTheUnityAdAndLoadsLevelFive ()
	{
		// One shower drag over the stain clears stain1, fills water1 and stops the spray, and the
		// towel then gets its drag script.
		Game game = new Game (4).Do ("drag shower -1.27 -0.49 2");
		Assert.True (Game.Sprite ("stain1").color.a <= 0f);
		Assert.Equal (1f, Game.Sprite ("water1").color.a, 0.02f);
		Assert.False (Spraying);
		Assert.NotNull (GameObject.Find ("towel").GetComponent<Drag_scene4> ());
		game.Do ("drag towel -1.27 -0.49 2", "wait 1");
		// The towel clears water1, shrinks vegetable to 0 and leaves vegetable2 at 1, and the
		// shower can be dragged again.
		Assert.True (Game.Sprite ("water1").color.a <= 0f);
		Assert.Equal (0f, Game.Find ("vegetable").localScale.x);
		Assert.Equal (1f, Game.Find ("vegetable2").localScale.x);
		Assert.NotNull (GameObject.Find ("shower").GetComponent<Drag_scene4> ());
		// Two more shower and towel rounds finish the third stain and end the level.
		game.Do ("drag shower -1.27 -0.49 2", "drag towel -1.27 -0.49 2", "drag shower -1.27 -0.49 2", "drag towel -1.27 -0.49 1.2", "wait 2");
		Assert.True (Game.Sprite ("water3").color.a <= 0f);
		Assert.Equal (0f, Game.Find ("vegetable3").localScale.x);
		Assert.Equal (0, Game.Sprite ("shower").SortingOrder);
		Assert.Equal (0, Game.Sprite ("towel").SortingOrder);
		Assert.Contains ("Done", game.Output);
		Assert.Equal (6f, Game.Find ("fram1").position.y);
		Assert.Equal (new Vector3 (4f, 2.5f, 0f), Game.Find ("btnNext").position);
		game.Do ("click btnNext");
		// EndsWith requires the unity ad and level 5 to be the last two lines printed.
		Assert.EndsWith ("[ad unity]\n[level 5]\n", game.Output.Replace ("\r", ""));
	}

	[Fact]
	public void StainFadesOnlyUnderTheShowerWhichGoesBackAndNextIsOutOfReach ()
	{
		// A shower drag ending with 0.5 over the stain, then one away from it: stain1 is left at
		// 0.7 and the shower returns to (2.7, 0.5).
		Game game = new Game (4).Do ("drag shower -1.27 -0.49 0.5", "drag shower 1 -2 1");
		Assert.Equal (0.7f, Game.Sprite ("stain1").color.a, 0.001f);
		Assert.Equal (new Vector3 (2.7f, 0.5f, 0f), Game.Find ("shower").position);
		Assert.False (Spraying);
		Assert.Null (GameObject.Find ("towel").GetComponent<Drag_scene4> ());
		game.Do ("click btnNext");
		// The click on Next loads nothing while the button is out of reach, so level 4 stays
		// loaded.
		Assert.Equal (4, Application.loadedLevel);
	}
}
