// Level 6, built as its scene would be: see Levels.cs.
using UnityEngine;

public static partial class Levels
{
	static void Level6 ()
	{
		GameObject scene = Scene<scene6> ();
	}
}
