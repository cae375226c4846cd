// Stand-in for the Google Mobile Ads plugin's banner API, not the SDK: no ad network is asked; the
// banner keeps whether it is loaded and shown, and prints each change.
using System;

namespace GoogleMobileAds.Api
{
    public class AdSize
    {
        public static readonly AdSize SmartBanner = new AdSize();
    }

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

    public class BannerView
    {
        readonly string adUnitId;
        readonly AdPosition position;
        bool loaded;
        bool shown;

        public BannerView(string adUnitId, AdSize adSize, AdPosition position)
        {
            this.adUnitId = adUnitId;
            this.position = position;
        }

        public void LoadAd(AdRequest request)
        {
            if (!loaded)
            {
                Console.WriteLine("banner " + adUnitId + " loaded");
            }
            loaded = true;
        }

        public void Show()
        {
            if (!shown)
            {
                Console.WriteLine("banner shown at the " + position);
            }
            shown = true;
        }

        public void Hide()
        {
            if (shown)
            {
                Console.WriteLine("banner hidden");
            }
            shown = false;
        }
    }
}
