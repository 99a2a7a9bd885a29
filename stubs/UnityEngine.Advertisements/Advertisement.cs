// Plain stand-in for the Unity Ads SDK (an ad service, not rebuilt): showing an ad reports it.
namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static void Show ()
		{
			Engine.Report ("[ad unity]");
		}
	}
}
