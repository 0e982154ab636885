using UnityEngine;
using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common
{
    /// <summary>
    ///     An abstract interface representing a banner view.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient
    {
        /// <summary>
        ///     Creates a new banner view client.
        /// </summary>
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);

        /// <summary>
        ///     Loads a new ad in this client.
        /// </summary>
        void LoadAd(AdRequest request);

        /// <summary>
        ///     Shows this client's banner view.
        /// </summary>
        void ShowBannerView();

        /// <summary>
        ///     Hides this client's banner view.
        /// </summary>
        void HideBannerView();

        /// <summary>
        ///     Destroy this client's banner view.
        /// </summary>
        void DestroyBannerView();
    }
}
