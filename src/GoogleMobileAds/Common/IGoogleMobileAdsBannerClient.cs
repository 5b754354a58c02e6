using System;

using GoogleMobileAds.Api;

namespace GoogleMobileAds.Common {
    
    /// <summary>
    /// Provides an interface for the Google Mobile Ads plugin to
    /// delegate to platform-specific code such as Android's
    /// Java-based libraries.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient {

        /// <summary>
        /// Describe a banner view to be created.
        /// </summary>
        void CreateBannerView(String adUnitId, AdSize adSize,
                AdPosition position);
        /// <summary>
        /// Loads an ad described by request into the banner view.
        /// </summary>
        void LoadAd(AdRequest request);

        void ShowBannerView();

        void HideBannerView();

        /// <summary>
        /// Show and Hide only change visibility, while Destroy removes the view.
        /// </summary>
        void DestroyBannerView();

    }

}
