// Level 6, built as its scene would be: see Levels.cs.
using UnityEngine;

public static partial class Levels
{
	static void Level6 ()
	{
		GameObject scene = Scene<scene6> ();
		// Each stain in the zone where its brush scrubs it, its arrow above it. stain5 lies left of
		// where its zone meets the zone of scene2's stain1, which Drag_scene6 still checks.
		Stains (1.65f, -0.64f, -0.62f, -0.73f, -3.13f, -0.74f, -0.28f, 0.74f, -2.75f, 0.28f, 0.49f, 0.21f);
		// The rubbish along the bottom, left of the basket (x 2.4 to 4.56).
		Rubbish<Drag_scene6> (-4.4f, 1.4f, -2.5f);
		// The brushes wait right of the screen, where changeBrush and Done send them out again.
		Sprite ("waterBrush", 7.492332f, -1.156451f);
		Sprite ("stainBrush", 8f, -1.156451f);
		Button ("btnHome", -4.6f, 2.5f, scene, "btnHome");
		Button ("btnReplay", -3.4f, 2.5f, scene, "btnReplay");
		Button ("btnRateUs", -2.2f, 2.5f, scene, "btnRateUs");
	}
}
