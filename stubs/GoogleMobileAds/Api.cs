// Stand-in for the mobile ads SDK's types that src/ names (an ad service is not rebuilt): there is
// no ad network, so a requested interstitial loads at once and showing it prints one line.
using System;

namespace GoogleMobileAds.Api {
    public class AdRequest {
        public class Builder {
            public AdRequest Build() {
                return new AdRequest();
            }
        }
    }

    public class AdSize {
    }

    public class AdFailedToLoadEventArgs : EventArgs {
    }

    public class CustomNativeEventArgs : EventArgs {
    }

    public class InterstitialAd {
        readonly string adUnitId;
        bool loaded;

        public event EventHandler<EventArgs> OnAdClosed;

        public InterstitialAd(string adUnitId) {
            this.adUnitId = adUnitId;
        }

        public void LoadAd(AdRequest request) {
            loaded = true;
        }

        public bool IsLoaded() {
            return loaded;
        }

        // The ad counts as seen and closed as soon as it is shown.
        public void Show() {
            loaded = false;
            Console.WriteLine("ad: interstitial " + adUnitId);
            if (OnAdClosed != null) {
                OnAdClosed(this, EventArgs.Empty);
            }
        }

        public void Destroy() {
            loaded = false;
        }
    }
}
