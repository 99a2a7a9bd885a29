// Runs the player as a user would: the tests type its commands and read what it prints.
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

public class Game
{
	readonly StringWriter output = new StringWriter ();
	readonly Player player;

	/// <summary>
	/// Starts the player at level 0, then loads the given level as the game would.
	/// </summary>
	public Game (int level = 0)
	{
		player = new Player (output);
		if (level > 0) {
			Application.LoadLevel (level);
			Engine.Frame ();
		}
	}

	public string Output {
		get { return output.ToString (); }
	}

	public Game Do (params string[] commands)
	{
		foreach (string command in commands) {
			player.Do (command);
		}
		return this;
	}

	public static Transform Find (string name)
	{
		return GameObject.Find (name).transform;
	}

	public static tk2dSprite Sprite (string name)
	{
		return GameObject.Find (name).GetComponent<tk2dSprite> ();
	}
}
