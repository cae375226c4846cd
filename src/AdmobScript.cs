/*
 * Creates one smart banner anchored at the bottom, requests an ad for it and shows it. The banner
 * is public so other scripts can show or hide it.
 */
using UnityEngine;
using GoogleMobileAds;
using GoogleMobileAds.Api;

public class AdmobScript : MonoBehaviour
{

    public BannerView bannerView;

    const string bannerID = "ca-app-pub-XXXXXXXXXXXXXXXX/XXXXXXXXXX";

    public AdmobScript()
    {


    }
    void Start()
    {
        // Skips creation if a banner is already assigned.
        if (bannerView == null)
        {
            createBanner();
        }
    }


    private void createBanner()
    {
        bannerView = new BannerView(bannerID, AdSize.SmartBanner, AdPosition.Bottom);


        AdRequest request = new AdRequest.Builder()
          .Build();


        bannerView.LoadAd(request);
        bannerView.Show();
    }
}
