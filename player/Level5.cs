// Level 5, built as its scene would be: see Levels.cs.
using UnityEngine;

public static partial class Levels
{
	static void Level5 ()
	{
		GameObject scene = Scene<scene5> ();
		// Each stain lies in the middle of its brush zone, its hidden arrow above it.
		Stains (1.65f, -0.64f, -0.62f, -0.73f, -3.13f, -0.74f, -1.68f, -1.19f, 1.15f, -1.19f);
		// The rubbish lies along the floor, left of the basket (x 2.4 .. 4.56, y -2.85 .. -0.78).
		Rubbish<Drag_scene5> (-4.5f, 1.3f, -2.4f);
		// Two rows of six shirts hang in the columns that Done brings them back to, clear of the
		// Next button's place at (4, 2.5) even at the top of their bounce.
		float[] columns = { -3.959752f, -2.46f, -0.84f, 0.68f, 2.28f, 3.92f };
		for (int i = 1; i <= 12; i++) {
			Button ("shirt" + i, columns [(i - 1) % 6], i <= 6 ? 1.2f : -0.1f, scene, "moveOutShirt", i, false);
		}
		// The brushes wait right of the screen, where changeBrush and Done send them back to.
		Sprite ("waterBrush", 7.492332f, -1.156451f);
		Sprite ("stainBrush", 8.88549f, -1.304916f);
	}
}
