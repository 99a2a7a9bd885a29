// Level 7, built as its scene would be: see Levels.cs.
using UnityEngine;

public static partial class Levels
{
	static void Level7 ()
	{
		GameObject scene = Scene<scene7> ();
		// Each stain in the zone where the water brush scrubs it, clear of the zones beside it.
		Stains (-3.2f, -0.4f, 3.55f, -0.32f, 4.55f, 0.31f, -4.2f, 0.3f, -3.47f, -1.4f);
		// The litter along the bottom, right of the basket (x -4.82 to -2.61).
		Rubbish<Drag_scene7> (-1.8f, 1.2f, -2.6f);
		for (int i = 1; i <= 8; i++) {
			Button ("btn" + i, -5.4f + 1.2f * i, 2.5f, scene, "setBtns", i, false);
		}
		Button ("plane", -1.2f, 0.4f, scene, "moveDownPlan");
		// The frames wait above the screen, where moveplanOut sends them back. fram1 holds the plane,
		// the wings' outlines and the glue (its local spots from scene7 land on the plane's zone);
		// fram2 holds the wings.
		Transform fram1 = Sprite ("fram1", -1.55f, 6f).transform;
		Transform fram2 = Sprite ("fram2", 3.3f, 6f).transform;
		Sprite ("plane1", 0f, 0.25f, fram1);
		Sprite ("plane2", -1.1f, 0.25f, fram1);
		Sprite ("plane1 (1)", 0f, 0.25f, 0f, fram1);
		Sprite ("plane2 (1)", -1.1f, 0.25f, 0f, fram1);
		Sprite ("wing1a", 0.2f, 1.1f, 0f, fram1);
		Sprite ("wing2a", 0.2f, -0.6f, 0f, fram1);
		Sprite ("glue", 4.41f, -0.86f, fram1);
		Sprite ("wing1", -0.6f, 1.2f, fram2).AddComponent<Drag_scene7> ();
		Sprite ("wing2", 0.8f, 1.2f, fram2).AddComponent<Drag_scene7> ();
		// The water brush waits right of the screen, where Done sends it, the end buttons above it.
		Sprite ("waterBrush", 8f, -1.98435f);
		Button ("btnHome", 1.2f, 4.5f, scene, "btnHome");
		Button ("btnRateUs", 1.2f, 4.5f, scene, "btnRateUs");
		Button ("btnReplay", 1.2f, 4.5f, scene, "btnReplay");
	}
}
