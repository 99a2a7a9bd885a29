/// <summary>
/// Level type IDs used for level start, complete, fail, and turn events.
/// </summary>
namespace ChartboostSDK
{
	/// <summary>
	/// Starts at 1, so a zero value matches no member and means the type was never set.
	/// </summary>
	public enum CBLevelType
	{
	    /// Numeric level type for the highest level a user has reached
	    HIGHEST_LEVEL_REACHED = 1,
	
	    /// Numeric level type for a conventional current level in the game type
	    CURRENT_AREA = 2,
	
	    /// Numeric level type for experience level of user's characters
	    CHARACTER_LEVEL = 3,
	
	    /// Numeric level type for level that can happen in sequence in the regular course of gameplay
	    OTHER_SEQUENTIAL = 4,
	
	    /// Numeric level type for level that must be triggered by player actions rather than occurring sequentially
	    OTHER_NONSEQUENTIAL = 5
	}
}
