// Level 7, built as its scene would be: see Levels.cs.
using UnityEngine;

public static partial class Levels
{
	static void Level7 ()
	{
		GameObject scene = Scene<scene7> ();
	}
}
