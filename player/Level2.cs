// Level 2, built as its scene would be: see Levels.cs.
using UnityEngine;

public static partial class Levels
{
	static void Level2 ()
	{
		GameObject scene = Scene<scene2> ();
	}
}
