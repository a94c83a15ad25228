using System;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;


public class AdsManager : MonoBehaviour
{

    private InterstitialAd interstitial;
    private RewardBasedVideoAd rewardBasedVideo;

    public static string BannerId;
    public static string InterstitialId;


    private static AdsManager _instance;
    string zoneId = "rewardedVideoZone";

    static BannerView bannerView = null;

    public static AdsManager Instance
    {
        get
        {

            if (_instance == null)
            {

                _instance = FindObjectOfType<AdsManager>();

                //This is really important for not destroying the Manager object on Scene loaded
                DontDestroyOnLoad(_instance.gameObject);
            }
            //Return the Ads Manager object
            return _instance;
        }
    }

    void Awake()
    {

        if (_instance == null)
        {

            _instance = this;
            DontDestroyOnLoad(this);
        }
        else
        {

            if (this != _instance)
                Destroy(this.gameObject);

        }

    }

    public void RequestBannerAtTop()
    {
#if UNITY_EDITOR
        string adUnitId = "unused";
#elif UNITY_ANDROID
        string adUnitId = BannerId;
#elif UNITY_IPHONE
        string adUnitId = BannerId;
#else
        string adUnitId = "unexpected_platform";
#endif

        if (bannerView != null) { bannerView.Destroy(); }
        // Create a 320x50 banner at the top of the screen.
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Top);

        // Register for ad events.
        bannerView.OnAdLoaded += HandleAdLoaded;
        bannerView.OnAdFailedToLoad += HandleAdFailedToLoad;
        bannerView.OnAdLoaded += HandleAdOpened;
        bannerView.OnAdClosed += HandleAdClosed;
        bannerView.OnAdLeavingApplication += HandleAdLeftApplication;

        // Load a banner ad.
        bannerView.LoadAd(createAdRequest());
    }

    public void RequestBannerAtBottom()
    {
#if UNITY_EDITOR
        string adUnitId = "unused";
#elif UNITY_ANDROID
        string adUnitId = BannerId;
#elif UNITY_IPHONE
		string adUnitId = BannerId;
#else
		string adUnitId = "unexpected_platform";
#endif

        if (bannerView != null) { bannerView.Destroy(); }
        // Create a 320x50 banner at the bottom of the screen.
        bannerView = new BannerView(adUnitId, AdSize.Banner, AdPosition.Bottom);

        // Register for ad events.
        bannerView.OnAdLoaded += HandleAdLoaded;
        bannerView.OnAdFailedToLoad += HandleAdFailedToLoad;
        bannerView.OnAdLoaded += HandleAdOpened;
        bannerView.OnAdClosed += HandleAdClosed;
        bannerView.OnAdLeavingApplication += HandleAdLeftApplication;

        // Load a banner ad.
        bannerView.LoadAd(createAdRequest());
    }
    public void RequestSmartBannerAtTop()
    {
#if UNITY_EDITOR
        string adUnitId = "unused";
#elif UNITY_ANDROID
        string adUnitId = BannerId;
#elif UNITY_IPHONE
        string adUnitId = BannerId;
#else
        string adUnitId = "unexpected_platform";
#endif

        if (bannerView != null) { bannerView.Destroy(); }
        // Create a smart banner at the top of the screen.
        bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Top);

        // Register for ad events.
        bannerView.OnAdLoaded += HandleAdLoaded;
        bannerView.OnAdFailedToLoad += HandleAdFailedToLoad;
        bannerView.OnAdLoaded += HandleAdOpened;
        bannerView.OnAdClosed += HandleAdClosed;
        bannerView.OnAdLeavingApplication += HandleAdLeftApplication;

        // Load a banner ad.
        bannerView.LoadAd(createAdRequest());
    }

    public void RequestSmartBannerAtBottom()
    {
#if UNITY_EDITOR
        string adUnitId = "unused";
#elif UNITY_ANDROID
        string adUnitId = BannerId;
#elif UNITY_IPHONE
		string adUnitId = BannerId;
#else
		string adUnitId = "unexpected_platform";
#endif

        if (bannerView != null) { bannerView.Destroy(); }
        // Create a smart banner at the bottom of the screen.
        bannerView = new BannerView(adUnitId, AdSize.SmartBanner, AdPosition.Bottom);

        // Register for ad events.
        bannerView.OnAdLoaded += HandleAdLoaded;
        bannerView.OnAdFailedToLoad += HandleAdFailedToLoad;
        bannerView.OnAdLoaded += HandleAdOpened;
        bannerView.OnAdClosed += HandleAdClosed;
        bannerView.OnAdLeavingApplication += HandleAdLeftApplication;

        // Load a banner ad.
        bannerView.LoadAd(createAdRequest());
    }

    public void ShowBannnerAtTop()
    {
        if (bannerView == null)
        {
            RequestBannerAtTop();
            bannerView.Show();
        }

    }
    public void ShowBannnerAtBottom()
    {
        if (bannerView == null)
        {
            RequestBannerAtBottom();
            bannerView.Show();
        }


    }
    public void ShowSmarBannnerAtTop()
    {
        if (bannerView == null)
        {
            RequestSmartBannerAtTop();
            bannerView.Show();
        }

    }

    public void ShowSmarBannnerAtBottom()
    {
        if (bannerView == null)
        {
            RequestSmartBannerAtBottom();
            bannerView.Show();
        }
    }

    public void HideBannner()
    {
        if (bannerView == null) { return; }
        bannerView.Hide();
        bannerView.Destroy();
        bannerView = null;

    }

    public void RequestInterstitial()
    {
#if UNITY_EDITOR
        string adUnitId = "unused";
#elif UNITY_ANDROID
        string adUnitId = InterstitialId;
#elif UNITY_IPHONE
		string adUnitId = InterstitialId;
#else
		string adUnitId = "unexpected_platform";
#endif
        if (interstitial != null) { interstitial.Destroy(); }
        // Initialize an InterstitialAd.
        interstitial = new InterstitialAd(adUnitId);


        // Register for ad events.
        interstitial.OnAdLoaded += HandleInterstitialLoaded;
        interstitial.OnAdFailedToLoad += HandleInterstitialFailedToLoad;
        interstitial.OnAdOpening += HandleInterstitialOpened;
        interstitial.OnAdClosed += HandleInterstitialClosed;
        interstitial.OnAdLeavingApplication += HandleInterstitialLeftApplication;

        // Load an interstitial ad.

        interstitial.LoadAd(createAdRequest());
    }
    void RequestInterstitial(string id)
    {

        if (interstitial != null) { interstitial.Destroy(); }
        // Initialize an InterstitialAd.
        interstitial = new InterstitialAd(id);


        // Register for ad events.
        interstitial.OnAdLoaded += HandleInterstitialLoaded;
        interstitial.OnAdFailedToLoad += HandleInterstitialFailedToLoad;
        interstitial.OnAdOpening += HandleInterstitialOpened;
        interstitial.OnAdClosed += HandleInterstitialClosed;
        interstitial.OnAdLeavingApplication += HandleInterstitialLeftApplication;

        // Load an interstitial ad.
        interstitial.LoadAd(createAdRequest());
    }
    private AdRequest createAdRequest()
    {
        return new AdRequest.Builder()
           .AddTestDevice(AdRequest.TestDeviceSimulator)
            .AddTestDevice("0123456789ABCDEF0123456789ABCDEF")
            .AddKeyword("game")
            .SetGender(Gender.Male)
            .SetBirthday(new DateTime(1985, 1, 1))
            .TagForChildDirectedTreatment(false)
            .AddExtra("color_bg", "9B30FF")
            .Build();

    }
    void RequestRewardBasedVideo()
    {
#if UNITY_EDITOR
        string adUnitId = "unused";
#elif UNITY_ANDROID
        string adUnitId = "INSERT_ANDROID_REWARD_BASED_VIDEO_AD_UNIT_ID_HERE";
#elif UNITY_IPHONE
		string adUnitId = "INSERT_IOS_REWARD_BASED_VIDEO_AD_UNIT_ID_HERE";
#else
		string adUnitId = "unexpected_platform";
#endif

        // Load the rewarded video ad.
        rewardBasedVideo.LoadAd(createAdRequest(), adUnitId);
    }
    public void ShowInterstitialAndHeyzap()
    {

        if (interstitial.IsLoaded())
        {

            ShowInterstitial();

        }
        else
        {
            Heyzap.HZInterstitialAd.Show();

        }
    }
    public void InitStartApp()
    {

        StartApp.StartAppWrapper.init();
        StartApp.StartAppWrapper.loadAd();


    }
    public void ShowStartApp()
    {

        StartApp.StartAppWrapper.showAd();
        StartApp.StartAppWrapper.loadAd();

    }

    public void InitUnityadd(string unityid)
    {
        if (!Advertisement.isInitialized)
        {
            Advertisement.Initialize(unityid);
        }
    }
    public void ShowUnityadd()
    {

        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }


    }
    void HandleShowResult(UnityEngine.Advertisements.ShowResult result)
    {
        switch (result)
        {
            case UnityEngine.Advertisements.ShowResult.Finished:
                Debug.Log("Video completed. User rewarded  credits.");
                break;
            case UnityEngine.Advertisements.ShowResult.Skipped:
                Debug.LogWarning("Video was skipped.");

                break;
            case UnityEngine.Advertisements.ShowResult.Failed:
                Debug.LogError("Video failed to show.");
                break;
        }
    }

    public void ShowUnityaddAndHeyzapp()
    {

        if (Advertisement.IsReady())
        {
            Advertisement.Show();
        }

        else
        {

            ShowHeyzapp();
        }

    }

    public void ShowUnityaddAndAdmob()
    {
        if (Advertisement.IsReady(zoneId))
        {
            ShowOptions options = new ShowOptions();
            options.resultCallback = HandleShowResult;

            Advertisement.Show(zoneId, options);
        }
        else
        {

            ShowInterstitial();

        }
    }
    public void InitHeyzapp(string Heyzappid)
    {

        Heyzap.HeyzapAds.Start(Heyzappid, Heyzap.HeyzapAds.FLAG_NO_OPTIONS);
        Heyzap.HZInterstitialAd.Fetch();

    }
    public void ShowHeyzapp()
    {
        Heyzap.HZInterstitialAd.Show();
    }
    public void ShowInterstitial()
    {
        if (interstitial.IsLoaded()) { interstitial.Show(); }
    }

    private void ShowRewardBasedVideo()
    {
        if (rewardBasedVideo.IsLoaded())
        {
            rewardBasedVideo.Show();
        }
        else
        {
            print("Reward based video ad is not ready yet.");
        }
    }

    #region Banner callback handlers

    public void HandleAdLoaded(object sender, EventArgs args)
    {
    }

    public void HandleAdFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
    }

    public void HandleAdOpened(object sender, EventArgs args)
    {
    }

    void HandleAdClosing(object sender, EventArgs args)
    {
    }

    public void HandleAdClosed(object sender, EventArgs args)
    {
    }

    public void HandleAdLeftApplication(object sender, EventArgs args)
    {
    }

    #endregion

    #region Interstitial callback handlers

    public void HandleInterstitialLoaded(object sender, EventArgs args)
    {
    }


    public void HandleInterstitialFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
    }

    public void HandleInterstitialOpened(object sender, EventArgs args)
    {
    }

    void HandleInterstitialClosing(object sender, EventArgs args)
    {
    }

    public void HandleInterstitialClosed(object sender, EventArgs args)
    {

        RequestInterstitial(InterstitialId);

    }
    public void HandleInterstitialLeftApplication(object sender, EventArgs args)
    {
    }

    #endregion

    #region RewardBasedVideo callback handlers

    public void HandleRewardBasedVideoLoaded(object sender, EventArgs args)
    {
    }

    public void HandleRewardBasedVideoFailedToLoad(object sender, AdFailedToLoadEventArgs args)
    {
    }

    public void HandleRewardBasedVideoOpened(object sender, EventArgs args)
    {
    }

    public void HandleRewardBasedVideoStarted(object sender, EventArgs args)
    {
    }

    public void HandleRewardBasedVideoClosed(object sender, EventArgs args)
    {

    }

    public void HandleRewardBasedVideoRewarded(object sender, Reward args)
    {
    }

    public void HandleRewardBasedVideoLeftApplication(object sender, EventArgs args)
    {
    }

    #endregion
}
