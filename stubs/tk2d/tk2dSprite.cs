// Small working replacement of 2D Toolkit's sprite (outside code, not on any registry). Art is a blank
// placeholder: a sprite is its colour, its sorting order and the id of its sprite in its collection,
// nothing drawn.
using System.Collections.Generic;
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public Color color = Color.white;
	public int SortingOrder;
	public int spriteId;
	public tk2dSpriteCollectionData Collection = new tk2dSpriteCollectionData ();

	public void SetSprite (int newSpriteId)
	{
		spriteId = newSpriteId;
	}
}

public class tk2dSpriteCollectionData
{
	public readonly List<string> spriteNames = new List<string> ();

	/// <summary>
	/// The sprite's id is its place in the collection; -1 where the collection has no such sprite.
	/// </summary>
	public int GetSpriteIdByName (string name)
	{
		return spriteNames.IndexOf (name);
	}
}
