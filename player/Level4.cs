// Level 4, built as its scene would be: see Levels.cs.
using UnityEngine;

public static partial class Levels
{
	static void Level4 ()
	{
		Scene<scene4> ();
		// The shower and the towel wait right, below the arrow's hints, away from the washing spot
		// (x -2.12 .. -0.42, y -1.15 .. 0.17); only one of them is draggable at a time.
		Sprite ("shower", 2.7f, 0.5f).AddComponent<Drag_scene4> ();
		Sprite ("towel", 2.7f, -0.6f);
		new GameObject ("Particle System").AddComponent<ParticleSystem> ();
		// The three items take turns in the middle of the washing spot, each with its stain and its
		// water layer: the first at full size, the next two grown in by the towel.
		for (int i = 1; i <= 3; i++) {
			GameObject vegetable = Sprite (i == 1 ? "vegetable" : "vegetable" + i, -1.27f, -0.49f);
			if (i > 1) {
				vegetable.transform.localScale = Vector3.zero;
			}
			Sprite ("stain" + i, 0f, 0f, vegetable.transform);
			Sprite ("water" + i, 0f, 0f, 0f, vegetable.transform);
		}
		// The frames behind the washing spot and the tools rise out of view when the level is done.
		Sprite ("fram1", -1.27f, -0.49f);
		Sprite ("fram2", 2.7f, 0f);
	}
}
