// Each effect moves, scales, turns or scrolls its object over frames, as its code says.
using UnityEngine;
using Xunit;

public class EffectsTests
{
	[Fact]
	public void EffectsMoveTheirObjects ()
	{
		Game game = new Game ();
		GameObject left = new GameObject ("left");
		left.AddComponent<LeftArrowEffect> ();
		GameObject down = new GameObject ("down");
		down.AddComponent<DownArrowEffect> ();
		GameObject up = new GameObject ("up");
		up.AddComponent<ArrowEffect> ();
		// At 0.52 s each arrow is 0.2 out along its axis and btnPlay is at scale 1.1; the clouds
		// are at -1.5 in x, which is 3 units a second over half a second.
		game.Do ("wait 0.52");
		Assert.Equal (0.2f, left.transform.position.x, 0.01f);
		Assert.Equal (-0.2f, down.transform.position.y, 0.01f);
		Assert.Equal (0.2f, up.transform.position.y, 0.01f);
		Assert.Equal (1.1f, Game.Find ("btnPlay").localScale.x, 0.01f);
		// Expected -5 with a tolerance of 5, so any angle from -10 to 0 passes.
		Assert.Equal (5f - 20f * 0.5f, Game.Find ("sunRays").localEulerAngles.z, 5f);
		Assert.Equal (-3f * 0.5f, Game.Find ("clouds").position.x, 0.1f);
		// At about 1.02 s in all, the down arrow is back at 0 and the button is back at scale 1.
		game.Do ("wait 0.5");
		Assert.Equal (0f, down.transform.position.y, 0.01f);
		Assert.Equal (1f, Game.Find ("btnPlay").localScale.x, 0.01f);
	}

	[Fact]
	public void TyresTurnAndTheBackgroundScrollsUntilItsLevelGoes ()
	{
		Game game = new Game (1);
		// The offset is set after the level is loaded and its first frame has run, so 0.5 is where
		// the scrolling starts.
		Levels.background.SetTextureOffset ("_MainTex", new Vector2 (0.5f, 0f));
		game.Do ("wait 2");
		// -490 within 5 lies outside 0 to 360, so the z angle must be left unwrapped for this
		// check to pass.
		Assert.Equal (-245f * 2f, Game.Find ("tyer2").localEulerAngles.z, 5f);
		Assert.NotEqual (0.5f, Levels.background.GetTextureOffset ("_MainTex").x);
		game.Do ("wait 9", "click btnNext");
		// After Next, the offset is exactly 0.5 again, so the scroll does not outlast the level.
		Assert.Equal (0.5f, Levels.background.GetTextureOffset ("_MainTex").x);
	}
}
