// The short example that does the host's part: starts the game at level 0 and reads the user's
// commands, one a line, until the input ends or the game quits.
using System;
using UnityEngine;

Player player = new Player (Console.Out);
string line;
while (!Engine.HasQuit && (line = Console.ReadLine ()) != null) {
	player.Do (line);
}
