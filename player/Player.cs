// The host's part of the player: what it prints, and the user's mouse and keys as typed commands.
using System;
using System.Globalization;
using System.IO;
using UnityEngine;

public class Player
{
	public const string Help = "commands: click NAME | drag NAME X Y [SECONDS] | key KEY [SECONDS] | wait SECONDS";

	/// <summary>
	/// Opens level 0 and prints what the engine reports from then on.
	/// </summary>
	public Player (TextWriter output)
	{
		Engine.Reported = output.WriteLine;
		Engine.BuildLevel = Levels.Build;
		Engine.HasQuit = false;
		Engine.ButtonHeld = false;
		Engine.KeysHeld.Clear ();
		Engine.LoadLevel (0);
	}

	public void Do (string line)
	{
		string[] words = line.Split (' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0) {
			return;
		}
		string rest = string.Join (" ", words, 1, words.Length - 1);
		if (words [0] == "click" && words.Length > 1) {
			Click (rest);
		} else if (words [0] == "drag" && words.Length > 3) {
			Drag (words);
		} else if (words [0] == "key" && words.Length > 1 && Enum.TryParse (words [1], true, out KeyCode key)) {
			Engine.KeysHeld.Add (key);
			Wait (words.Length > 2 ? Number (words [2]) : 0f);
			Engine.KeysHeld.Remove (key);
			Engine.Frame ();
		} else if (words [0] == "wait" && words.Length == 2 && !float.IsNaN (Number (words [1]))) {
			Wait (Number (words [1]));
		} else {
			Engine.Report ("unknown command: " + line.Trim () + " (" + Help + ")");
		}
	}

	void Click (string name)
	{
		if (Press (name)) {
			Engine.ButtonHeld = false;
			Engine.Frame ();
		}
	}

	/// <summary>
	/// Presses on the object, moves the pointer to X,Y, holds it there and lets go. The hold time may
	/// stand after X and Y.
	/// </summary>
	void Drag (string[] words)
	{
		int numbers = words.Length > 4 && !float.IsNaN (Number (words [words.Length - 3])) ? 3 : 2;
		float x = Number (words [words.Length - numbers]);
		float y = Number (words [words.Length - numbers + 1]);
		float seconds = numbers == 3 ? Number (words [words.Length - 1]) : 0f;
		if (float.IsNaN (x) || float.IsNaN (y) || float.IsNaN (seconds)) {
			Engine.Report ("drag takes NAME X Y [SECONDS]");
			return;
		}
		if (Press (string.Join (" ", words, 1, words.Length - 1 - numbers))) {
			Engine.Pointer = new Vector3 (x, y, 0f);
			Wait (seconds);
			Engine.ButtonHeld = false;
			Engine.Frame ();
		}
	}

	bool Press (string name)
	{
		GameObject pressed = GameObject.Find (name);
		if (pressed == null) {
			Engine.Report ("no object named " + name + " in this level");
			return false;
		}
		Engine.Pointer = pressed.transform.position;
		Engine.ButtonHeld = true;
		Engine.Frame ();
		return true;
	}

	/// <summary>
	/// Runs the frames of that many seconds, one at the least.
	/// </summary>
	static void Wait (float seconds)
	{
		for (int frame = 0; frame < Math.Max (1, (int)Math.Round (seconds / Engine.FrameTime)) && !Engine.HasQuit; frame++) {
			Engine.Frame ();
		}
	}

	static float Number (string word)
	{
		return float.TryParse (word, NumberStyles.Float, CultureInfo.InvariantCulture, out float number) ? number : float.NaN;
	}
}
