/// <summary>
/// Chartboost click error returned from
/// <see cref="ChartboostSDK.Chartboost.didClickInterstitial(CBClickError)"/> or
/// <see cref="ChartboostSDK.Chartboost.didClickMoreApps(CBClickError)"/>.
/// </summary>
namespace ChartboostSDK
{
	/// <summary>
	/// Explicit numbers stay the same even if members are reordered; keep them when editing.
	/// </summary>
	public enum CBClickError
	{
		/// The URI has an invalid format and could not be opened.
		UriInvalid = 0,
		
		/// No application could open the URI.
		UriUnrecognized = 1,

		/// Ad content is behind an age gate and the click has triggered
		/// the warning notifying that fact.
		AgeGateFailure = 2,
		
		/// There was an internal error in the Chartboost SDK handling the click event.
		Internal = 3
	}
}
