// Level 4, built as its scene would be: see Levels.cs.
using UnityEngine;

public static partial class Levels
{
	static void Level4 ()
	{
		GameObject scene = Scene<scene4> ();
	}
}
