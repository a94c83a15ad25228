// Stand-in for the Google Mobile Ads plug-in: no network and no ads on screen. An ad loads when it
// has an ad unit id and fails to load without one; what is on screen or was shown can be read back.
using System;
using System.Collections.Generic;

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		// 320x50.
		public static readonly AdSize Banner = new AdSize();
		// The screen's width.
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public enum AdPosition { Top, Bottom }

	public enum Gender { Unknown, Male, Female }

	public class AdRequest
	{
		public const string TestDeviceSimulator = "SIMULATOR";

		public List<string> TestDevices { get; private set; }
		public List<string> Keywords { get; private set; }
		public Dictionary<string, string> Extras { get; private set; }
		public Gender? Gender { get; private set; }
		public DateTime? Birthday { get; private set; }
		public bool? TagForChildDirectedTreatment { get; private set; }

		public class Builder
		{
			readonly AdRequest request = new AdRequest
			{
				TestDevices = new List<string>(),
				Keywords = new List<string>(),
				Extras = new Dictionary<string, string>()
			};

			public Builder AddTestDevice(string deviceId) { request.TestDevices.Add(deviceId); return this; }
			public Builder AddKeyword(string keyword) { request.Keywords.Add(keyword); return this; }
			public Builder SetGender(Gender gender) { request.Gender = gender; return this; }
			public Builder SetBirthday(DateTime birthday) { request.Birthday = birthday; return this; }
			public Builder TagForChildDirectedTreatment(bool tag) { request.TagForChildDirectedTreatment = tag; return this; }
			public Builder AddExtra(string key, string value) { request.Extras[key] = value; return this; }
			public AdRequest Build() { return request; }
		}
	}

	public class BannerView
	{
		// The banner on screen, if any, and how many banners are made and not destroyed.
		public static BannerView OnScreen;
		public static int Alive;

		readonly string adUnitId;
		bool loaded;

		public AdSize Size { get; private set; }
		public AdPosition Position { get; private set; }

		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdClosed;
		public event EventHandler<EventArgs> OnAdLeavingApplication;

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			this.adUnitId = adUnitId;
			Size = adSize;
			Position = position;
			Alive++;
		}

		// A loaded banner is on screen until Hide.
		public void LoadAd(AdRequest request)
		{
			if (string.IsNullOrEmpty(adUnitId))
			{
				if (OnAdFailedToLoad != null) OnAdFailedToLoad(this, new AdFailedToLoadEventArgs { Message = "No ad unit id" });
				return;
			}
			loaded = true;
			OnScreen = this;
			if (OnAdLoaded != null) OnAdLoaded(this, EventArgs.Empty);
		}

		public void Show()
		{
			if (loaded) OnScreen = this;
		}

		public void Hide()
		{
			if (OnScreen == this) OnScreen = null;
		}

		public void Destroy()
		{
			Hide();
			Alive--;
		}
	}

	public class InterstitialAd
	{
		// How many interstitials were shown.
		public static int Shown;

		readonly string adUnitId;
		bool loaded;

		public event EventHandler<EventArgs> OnAdLoaded;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public event EventHandler<EventArgs> OnAdOpening;
		public event EventHandler<EventArgs> OnAdClosed;
		public event EventHandler<EventArgs> OnAdLeavingApplication;

		public InterstitialAd(string adUnitId) { this.adUnitId = adUnitId; }

		public void LoadAd(AdRequest request)
		{
			if (string.IsNullOrEmpty(adUnitId))
			{
				if (OnAdFailedToLoad != null) OnAdFailedToLoad(this, new AdFailedToLoadEventArgs { Message = "No ad unit id" });
				return;
			}
			loaded = true;
			if (OnAdLoaded != null) OnAdLoaded(this, EventArgs.Empty);
		}

		public bool IsLoaded() { return loaded; }

		// Opens the ad; the player closes it at once, and it is used up.
		public void Show()
		{
			if (!loaded) return;
			loaded = false;
			Shown++;
			if (OnAdOpening != null) OnAdOpening(this, EventArgs.Empty);
			if (OnAdClosed != null) OnAdClosed(this, EventArgs.Empty);
		}

		public void Destroy() { loaded = false; }
	}

	public class RewardBasedVideoAd
	{
		bool loaded;

		public void LoadAd(AdRequest request, string adUnitId) { loaded = !string.IsNullOrEmpty(adUnitId); }
		public bool IsLoaded() { return loaded; }
		public void Show() { loaded = false; }
	}

	public class Reward : EventArgs
	{
	}
}
