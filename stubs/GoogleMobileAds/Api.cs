// Plain stand-in for the Google Mobile Ads SDK (an ad service, not rebuilt): the types the game's
// interfaces name, and an interstitial that is loaded at once and reports itself when shown.
using System;
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class AdRequest
	{
		public class Builder
		{
			public AdRequest Build ()
			{
				return new AdRequest ();
			}
		}
	}

	public class AdSize
	{
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
	}

	public class CustomNativeEventArgs : EventArgs
	{
	}

	public class InterstitialAd
	{
		bool loaded;

		public InterstitialAd (string adUnitId)
		{
		}

		public void LoadAd (AdRequest request)
		{
			loaded = true;
		}

		public bool IsLoaded ()
		{
			return loaded;
		}

		/// <summary>
		/// An interstitial shows once; another must be loaded for the next.
		/// </summary>
		public void Show ()
		{
			Engine.Report ("[ad interstitial]");
			loaded = false;
		}
	}
}
