/// <summary>
/// Possible status bar ignore behaviors.
/// </summary>
namespace ChartboostSDK
{
	/// <summary>
	/// Ignore is first, so it is the zero default value.
	/// </summary>
	public enum CBStatusBarBehavior
	{
		/// Status bar will never be ignored. This is the default behavior.
		Ignore,
		
		/// Status bar will be ignored for native back buttons.
		RespectButtons,
		
		/// Status bar will always be respected.
		Respect
	}
}
