using UnityEngine;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    ///     An abstract interface representing an interstitial.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient
    {
        /// <summary>
        ///     Creates a new interstitial client.
        /// </summary>
        void CreateInterstitialAd(string adUnitId);

        /// <summary>
        ///     Loads a new ad in this client.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        ///     Returns true if an ad successfully loaded.
        /// </summary>
        bool IsLoaded();

        /// <summary>
        ///     Shows this ad client's interstitial ad.
        /// </summary>
        void ShowInterstitial();

        /// <summary>
        ///     Destroys this ad client instance's interstitial ad.
        /// </summary>
        void DestroyInterstitial();
    }
}
