/// <summary>
/// Two screen placements, top and bottom, with fixed values 0 and 1.
/// </summary>
public enum AMPosition
{
	Top = 0,
	Bottom = 1
}
