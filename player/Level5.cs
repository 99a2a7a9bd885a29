// Level 5, built as its scene would be: see Levels.cs.
using UnityEngine;

public static partial class Levels
{
	static void Level5 ()
	{
		GameObject scene = Scene<scene5> ();
	}
}
