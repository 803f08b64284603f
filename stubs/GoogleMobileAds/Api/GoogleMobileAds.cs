// Stand-in for the rest of the Google Mobile Ads plug-in: the types that the game and the
// plug-in's interfaces in src/ name, and only the members they call. It serves no ads: it prints
// what the game asked for, one line each ("ad banner TopLeft shown", "ad interstitial shown").
using System;

namespace GoogleMobileAds.Api
{
    public class AdRequest
    {
        public class Builder
        {
            public AdRequest Build()
            {
                return new AdRequest();
            }
        }
    }

    public class CustomNativeEventArgs : EventArgs
    {
    }

    public class AdFailedToLoadEventArgs : EventArgs
    {
    }

    public class AdSize
    {
        public static readonly AdSize Banner = new AdSize();
    }

    public class BannerView
    {
        private readonly AdPosition position;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.position = position;
        }

        public void LoadAd(AdRequest request)
        {
        }

        public void Show()
        {
            Console.WriteLine("ad banner " + position + " shown");
        }

        public void Hide()
        {
            Console.WriteLine("ad banner " + position + " hidden");
        }
    }

    public class InterstitialAd
    {
        private bool loaded;

        public InterstitialAd(string adUnitId)
        {
        }

        public void LoadAd(AdRequest request)
        {
            loaded = true;
        }

        public bool IsLoaded()
        {
            return loaded;
        }

        /// <summary>An interstitial is shown once; another must be loaded for the next.</summary>
        public void Show()
        {
            Console.WriteLine("ad interstitial shown");
            loaded = false;
        }
    }
}
