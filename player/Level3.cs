// Level 3, built as its scene would be: see Levels.cs. Three fruits go into the basket, then the wall
// is knocked down with the hammer, built again brick by brick, cemented and painted.
using UnityEngine;

public static partial class Levels
{
	static void Level3 ()
	{
		GameObject scene = Scene<scene3> ();
		Sprite ("fruits", 2.7f, -1.9f);
		for (int i = 1; i <= 3; i++) {
			GameObject fruit = Item ("fruit" + i, "fruit", -6f + 1.5f * i, -2.3f);
			Sprite ("fruit" + i + "leaf", 0f, 0.3f, fruit.transform);
			fruit.AddComponent<Drag_scene3> ();
		}
		Button ("wallCrack", 2f, 1f, scene, "btnWall");
		GameObject wallRepairing = Sprite ("wallRepairing", 0f, -12f);
		Item ("tool1", "Untagged", -4f, 3.52f, wallRepairing.transform).AddComponent<Drag_scene3> ();
		Sprite ("tool2", -2.5f, 3.52f, wallRepairing.transform).GetComponent<tk2dSprite> ().Collection.spriteNames.AddRange (new[] { "khai", "khai1" });
		Sprite ("roller", 4.5f, -2.3f);
		Sprite ("wallcrack2", 0f, 1.2f, 0f);
		GameObject bricks = Sprite ("bricks", -1.18f, -12f);
		for (int i = 1; i <= 6; i++) {
			float x = -0.9f + 0.9f * ((i - 1) % 3), y = i <= 3 ? 1.6f : 0.8f;
			Sprite ("brick" + i + "q", x, y);
			Sprite ("brick" + i + "a", x, y, 0f);
			Item ("brick" + i, "bricks", -3.32f + 1.3f * i, 1.92f, bricks.transform);
		}
		Sprite ("wallBackSement", 0f, 1.2f, 0f);
		Sprite ("paint", 0f, 1.2f, 0f);
	}
}
