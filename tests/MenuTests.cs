// The start, the menu, its exit dialog and toast, and level 1, through the player.
using UnityEngine;
using Xunit;

public class MenuTests
{
	[Fact]
	public void StartOpensTheMenuInAWindowInLandscape ()
	{
		// fullScreen is static screen state; it is set true first so that the false read
		// afterwards comes from the start.
		Screen.fullScreen = true;
		Game game = new Game ().Do ("wait 0.1");
		// The output starts with the level 0 line, because the menu is level 0 when the player is
		// built.
		Assert.StartsWith ("[level 0]", game.Output);
		Assert.False (Screen.fullScreen);
		Assert.Equal (ScreenOrientation.LandscapeLeft, Screen.orientation);
	}

	[Fact]
	public void PlayLoadsLevelOne ()
	{
		new Game ().Do ("click btnPlay");
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void RateUsOpensTheStorePage ()
	{
		Assert.Contains ("[open market://details?id=com.kidsgame.cleanup]", new Game ().Do ("click btnRateUs").Output);
	}

	[Fact]
	public void ExitDialogSlidesInAndOutAndQuits ()
	{
		// Escape and 0.5 s bring ExitDialog to x 0 and turn the menu's buttons off.
		Game game = new Game ().Do ("key Escape", "wait 0.5");
		Assert.Equal (0f, Game.Find ("ExitDialog").position.x);
		Assert.False (GameObject.Find ("btnRateUs").GetComponent<tk2dButton> ().enabled);
		// btnPlay is off while the dialog is open, so its click loads nothing; No slides the
		// dialog back to x 10 and turns the buttons on again.
		game.Do ("click btnPlay", "click BtnNo", "wait 0.5");
		Assert.Equal (0, Application.loadedLevel);
		Assert.Equal (10f, Game.Find ("ExitDialog").position.x);
		Assert.True (GameObject.Find ("btnPlay").GetComponent<tk2dButton> ().enabled);
		// Rate also closes the dialog, clears b_ExitDialogEnable and turns both menu buttons back
		// on.
		game.Do ("key Escape", "wait 0.5", "click BtnRate", "wait 0.5");
		Assert.Equal (10f, Game.Find ("ExitDialog").position.x);
		Assert.False (GameManager.Instance.b_ExitDialogEnable);
		Assert.True (GameObject.Find ("btnPlay").GetComponent<tk2dButton> ().enabled && GameObject.Find ("btnRateUs").GetComponent<tk2dButton> ().enabled);
		// Yes is clicked once with the dialog closed and once inside it, and only the end state,
		// Engine.HasQuit, is checked.
		game.Do ("click BtnYes", "key Escape", "wait 0.5", "click BtnYes");
		Assert.True (Engine.HasQuit);
	}

	[Fact]
	public void ToastShowsThroughTheAndroidBridge ()
	{
		Game game = new Game ();
		// The method is called directly on the menu's MainMenu, and the last two lines printed
		// must be the UI-thread line and the toast.
		GameObject.Find ("MainMenu").GetComponent<MainMenu> ().MyShowToastMethod ();
		Assert.EndsWith ("Running on UI thread\n[toast It worked]\n", game.Output.Replace ("\r", ""));
	}

	[Fact]
	public void TruckDrivesInAndNextLoadsLevelTwo ()
	{
		Game game = new Game ().Do ("click btnPlay", "wait 10.1");
		// Play and then 10.1 s bring the truck to x 20.12.
		Assert.Equal (20.12f, Game.Find ("truck").position.x);
		float angle = Game.Find ("tyer1").localEulerAngles.z;
		game.Do ("click btnNext", "wait 3");
		// Split gives two pieces, so level Complate is printed exactly once.
		Assert.Equal (2, game.Output.Split ("level Complate").Length);
		// The angle of tyer1 is unchanged after Next, so the tyres have stopped.
		Assert.Equal (angle, Game.Find ("tyer1").localEulerAngles.z);
		Assert.True (GameObject.Find ("endparticles4").GetComponent<ParticleSystem> ().isPlaying);
		Assert.Equal (0f, Game.Find ("btnNext").position.y);
		game.Do ("click btnNext");
		// The second Next, with the button at y 0, loads level 2.
		Assert.Equal (2, Application.loadedLevel);
	}
}
