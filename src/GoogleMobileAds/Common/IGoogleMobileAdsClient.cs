using GoogleMobileAds.Api;
namespace GoogleMobileAds.Common {
    /// Listener interface used to deliver ad event notifications.
    internal interface IAdListener {
        /// Called when an ad is received.
        void FireAdLoaded();
        
        /// Called when an ad request failed.
        void FireAdFailedToLoad(string message);
        
        /// Called when the ad is opened.
        void FireAdOpened();
        
        /// Called when the ad is closing.
        void FireAdClosing();
        
        /// Called when the ad is closed.
        void FireAdClosed();
        
        /// Called when the user is about to leave application.
        void FireAdLeftApplication();
    }

    /// <summary>
    /// Internal, so only the same assembly can implement it. LoadAd, ShowBannerView and
    /// HideBannerView act on the view that CreateBannerView makes.
    /// </summary>
    internal interface IGoogleMobileAdsBannerClient {
        /// Creates a banner view with the specified ad size at the specified anchor position.
        void CreateBannerView(string adUnitId, AdSize adSize, AdPosition position);
        
        /// Makes a request for a new ad.
        void LoadAd(AdRequest request);
        
        /// Shows the banner view on the screen.
        void ShowBannerView();
        
        /// Hides the banner view on the screen.
        void HideBannerView();
        
        /// Destroys the banner view and releases its resources.
        void DestroyBannerView();
    }

    /// <summary>
    /// The ad unit is fixed by CreateInterstitialAd. IsLoaded lets callers wait until loading is
    /// done before calling ShowInterstitial.
    /// </summary>
    internal interface IGoogleMobileAdsInterstitialClient {
        /// Creates an interstitial ad using the specified ad unit ID.
        void CreateInterstitialAd(string adUnitId);
        
        /// Loads the interstitial with the desired AdRequest.
        void LoadAd(AdRequest request);
        
        /// Returns true if the interstitial is done loading and ready to show.
        bool IsLoaded();
        
        /// Shows the interstitial on the screen.
        void ShowInterstitial();
        
        /// Destroys the interstitial and releases its resources.
        void DestroyInterstitial();
    }
}
