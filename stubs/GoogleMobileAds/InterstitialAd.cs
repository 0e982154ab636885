// Stand-in for the Google Mobile Ads plug-in (not its code): no network; a loaded ad is "shown" as one log line.
using UnityEngine;

namespace GoogleMobileAds.Api
{
	public class InterstitialAd
	{
		readonly string adUnitId;
		bool loaded;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request) { loaded = true; }

		public bool IsLoaded() { return loaded; }

		/// <summary>Shows a loaded ad once; it must be loaded again before the next show.</summary>
		public void Show()
		{
			if (!loaded) return;
			loaded = false;
			Debug.Log("interstitial ad shown (stand-in): " + adUnitId);
		}
	}
}
