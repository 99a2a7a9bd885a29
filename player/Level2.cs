// Level 2, built as its scene would be: see Levels.cs. Three boxes go into their outlines, the cart to
// its place, four pieces of rubbish into the basket, then two brushes over seven stains.
using UnityEngine;

public static partial class Levels
{
	static void Level2 ()
	{
		Scene<scene2> ();
		GameObject arrow = GameObject.Find ("Arrow");
		arrow.transform.position = new Vector3 (-2.5f, 2.2f, 0f);
		arrow.GetComponent<tk2dSprite> ().color = Color.white;
		arrow.AddComponent<LeftArrowEffect> ();
		for (int i = 1; i <= 3; i++) {
			Item ("box" + i, "tokari", -3f + 1.5f * i, 2.2f).AddComponent<Drag_scene2> ();
			Sprite ("box" + i + "a", -5.4f + i, -1.4f, 0f);
		}
		Sprite ("cart", -3.4f, -2.2f);
		Sprite ("cart2", -0.5f, -2.2f, 0f);
		for (int i = 1; i <= 4; i++) {
			Sprite ("garbeg" + i, -4.6f + 1.5f * i, 1f).tag = "garbeg";
		}
		Sprite ("stainBrush", -8f, -1.156451f);
		Sprite ("waterBrush", -8f, -1.304916f);
		Stains (-1.5f, 0f, 3.67f, 0.36f, 2.29f, -1.1f, 0.45f, -1f, 2.18f, 0.7f, -0.42f, 0.8f, -3.13f, 0.66f);
	}
}
