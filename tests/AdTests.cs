/*
 * Sets up the ad manager with the Play helper Ads, then calls the manager's and the buttons'
 * methods directly and checks the counters and banner state that the ad network classes keep.
 * Host.Frame runs a frame wherever a scene load, a destroy or a Start has to take effect before
 * the next check.
 */
using GoogleMobileAds.Api;
using Heyzap;
using StartApp;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// Jobs 25 to 27: ad start-up, the ad buttons and the back button with StartApp.
public class AdTests : Play
{
	[Fact]
	public void StartUpHandsOnTheIdsAndStartsEveryNetwork()
	{
		// Set to 0 first so the check below shows that start-up puts the time scale back to 1.
		Time.timeScale = 0f;
		Ads();
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Assert.Equal(1f, Time.timeScale);
		Assert.Equal("banner", AdsManager.BannerId);
		Assert.Equal(AdPosition.Top, BannerView.OnScreen.Position);
		Assert.Same(AdSize.Banner, BannerView.OnScreen.Size);
		Assert.True(Advertisement.isInitialized);
		AdsManager.Instance.ShowInterstitial();
		AdsManager.Instance.ShowHeyzapp();
		Assert.Equal(1, InterstitialAd.Shown);
		Assert.Equal(1, HZInterstitialAd.Shown);
	}

	[Fact]
	public void TheAdButtonsShowEachNetworkAndANewInterstitialFollows()
	{
		Ads();
		ShowAds buttons = On<ShowAds>("Buttons");
		buttons.ShowInterstitial();
		buttons.ShowInterstitial();
		Assert.Equal(2, InterstitialAd.Shown);
		buttons.ShowHeyzapp();
		buttons.ShowHeyzapp();
		Assert.Equal(2, HZInterstitialAd.Shown);
		buttons.ShowUnityadd();
		Assert.Equal(1, Advertisement.Shown);

		// StartApp shows nothing until InitStartApp has run; only the second call counts.
		buttons.ShowStartApp();
		Assert.Equal(0, StartAppWrapper.Shown);
		AdsManager.Instance.InitStartApp();
		buttons.ShowStartApp();
		Assert.Equal(1, StartAppWrapper.Shown);

		buttons.HideBanner();
		Assert.Null(BannerView.OnScreen);
		AdsManager.Instance.ShowBannnerAtBottom();
		Assert.Equal(AdPosition.Bottom, BannerView.OnScreen.Position);
		// A top smart banner asked for while the bottom banner is up leaves the bottom one in
		// place; only after HideBannner does it appear, as a smart banner.
		AdsManager.Instance.ShowSmarBannnerAtTop();
		Assert.Equal(AdPosition.Bottom, BannerView.OnScreen.Position);
		AdsManager.Instance.HideBannner();
		AdsManager.Instance.ShowSmarBannnerAtTop();
		Assert.Same(AdSize.SmartBanner, BannerView.OnScreen.Size);
		AdsManager.Instance.HideBannner();
		AdsManager.Instance.ShowSmarBannnerAtBottom();
		Assert.Equal(AdPosition.Bottom, BannerView.OnScreen.Position);
		buttons.HideBanner();
		buttons.ShowBanner();
		Assert.Equal(AdPosition.Top, BannerView.OnScreen.Position);
	}

	[Fact]
	public void TheFallbacksShowAnotherNetworkWhenTheFirstHasNoAd()
	{
		Ads("");
		AdsManager ads = AdsManager.Instance;
		ads.ShowInterstitialAndHeyzap();
		Assert.Equal(1, HZInterstitialAd.Shown);
		ads.ShowUnityaddAndHeyzapp();
		Assert.Equal(1, Advertisement.Shown);
		ads.ShowUnityaddAndAdmob();
		Assert.Equal(2, Advertisement.Shown);

		Advertisement.Initialize("");
		AdsManager.InterstitialId = "interstitial";
		ads.RequestInterstitial();
		ads.ShowUnityaddAndHeyzapp();
		Assert.Equal(2, HZInterstitialAd.Shown);
		ads.ShowUnityaddAndAdmob();
		Assert.Equal(1, InterstitialAd.Shown);
		ads.ShowInterstitialAndHeyzap();
		Assert.Equal(2, InterstitialAd.Shown);
	}

	[Fact]
	public void TheAdManagerOutlivesSceneLoadsAndStaysSingle()
	{
		Ads();
		AdsManager first = AdsManager.Instance;
		ShowAds buttons = On<ShowAds>("Buttons");
		// Restart loads scene 0: the buttons' object is destroyed but the first manager survives,
		// and a second AdsManager added afterwards is gone one frame later while Instance still
		// names the first.
		buttons.Restart();
		Host.Frame();
		Assert.Equal(0, Application.loadedLevel);
		Assert.False(buttons);
		Assert.True(first);
		AdsManager second = On<AdsManager>("AdsManager");
		Host.Frame();
		Assert.False(second);
		Assert.Same(first, AdsManager.Instance);

		Host.StartScene(1);
		Ads();
		// Starting the ads again in scene 1 still leaves a single live banner view.
		Assert.Equal(1, BannerView.Alive);
		On<ShowAds>("Buttons").Splash();
		Host.Frame();
		Assert.Equal(0, Application.loadedLevel);
		Assert.True(first);
	}

	[Fact]
	public void BackShowsTheStartAppAdElseQuits()
	{
		On<StartAppBackPlugin>("Back");
		Host.Frame();
		// The first Escape shows a StartApp ad instead of quitting; the second quits and shows no
		// further ad.
		Host.Press(KeyCode.Escape);
		Host.Frame();
		Assert.Equal(1, StartAppWrapper.Shown);
		Assert.False(Host.HasQuit);
		Host.Press(KeyCode.Escape);
		Host.Frame();
		Assert.Equal(1, StartAppWrapper.Shown);
		Assert.True(Host.HasQuit);
	}
}
