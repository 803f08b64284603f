using UnityEngine;
using GoogleMobileAds.Api;

/// <summary>
/// Shows the game's ads: a top-left and a top-right banner, hidden until asked for, and an
/// interstitial. One is kept across scene loads from the Loading scene.
/// </summary>
public class ADManager : MonoBehaviour {

    public string bannerId;
    public string interstitialId;

    private BannerView bannerTopLeft;
    private BannerView bannerTopRight;
    private InterstitialAd interstitial;

    private static ADManager instance;
    public static ADManager Instance
    {
        get { return instance; }
    }

    void Awake()
    {
        // Loading is opened again on the way home; the manager from the first visit stays.
        if (instance)
        {
            Destroy(gameObject);
            return;
        }
        instance = this;
        DontDestroyOnLoad(gameObject);

        bannerTopLeft = requestBanner(AdPosition.TopLeft);
        bannerTopRight = requestBanner(AdPosition.TopRight);
        requestInterstitial();
    }

    private BannerView requestBanner(AdPosition position)
    {
        BannerView banner = new BannerView(bannerId, AdSize.Banner, position);
        banner.LoadAd(new AdRequest.Builder().Build());
        banner.Hide();
        return banner;
    }

    private void requestInterstitial()
    {
        interstitial = new InterstitialAd(interstitialId);
        interstitial.LoadAd(new AdRequest.Builder().Build());
    }

    public void ShowInterstitial()
    {
        if (interstitial.IsLoaded())
        {
            interstitial.Show();
            requestInterstitial();
        }
    }

    public void GamePlay()
    {
        ShowInterstitial();
    }

    public void Exit()
    {
        ShowInterstitial();
    }

    public void ShowBannerTopLeft()
    {
        bannerTopLeft.Show();
    }

    public void HideBannerTopLeft()
    {
        bannerTopLeft.Hide();
    }

    public void ShowBannerTopRight()
    {
        bannerTopRight.Show();
    }

    public void HideBannerTopRight()
    {
        bannerTopRight.Hide();
    }
}
