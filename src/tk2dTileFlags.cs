/*
 * Bit flags for flipping and rotating tiles, held in bits 24 to 26 so they can be combined.
 */
using System;

[Flags]
public enum tk2dTileFlags
{
	None 	= 0,
	FlipX 	= 1 << 24,
	FlipY 	= 1 << 25,
	Rot90 = 1 << 26
}
