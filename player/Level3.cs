// Level 3, built as its scene would be: see Levels.cs.
using UnityEngine;

public static partial class Levels
{
	static void Level3 ()
	{
		GameObject scene = Scene<scene3> ();
	}
}
