// Stand-in for the Google Mobile Ads SDK (AdMob): a plain banner that reaches no network; each call
// leaves a Debug.Log line and the banner's state (shown, destroyed).
using System;
using UnityEngine;

namespace GoogleMobileAds.Common { }

namespace GoogleMobileAds.Api
{
	public class AdSize
	{
		public static readonly AdSize SmartBanner = new AdSize();
	}

	public enum AdPosition { Bottom }

	public class AdRequest
	{
		public class Builder
		{
			public Builder AddTestDevice(string deviceId) { return this; }
			public AdRequest Build() { return new AdRequest(); }
		}
	}

	public class AdFailedToLoadEventArgs : EventArgs
	{
		public string Message;
	}

	public class BannerView
	{
		public event EventHandler<EventArgs> OnAdLoaded, OnAdOpening, OnAdClosed, OnAdLeavingApplication;
		public event EventHandler<AdFailedToLoadEventArgs> OnAdFailedToLoad;
		public bool Shown { get; private set; }
		public bool Destroyed { get; private set; }

		public BannerView(string adUnitId, AdSize adSize, AdPosition position)
		{
			Debug.Log("banner: requested for " + adUnitId);
		}

		public void LoadAd(AdRequest request)
		{
			if (OnAdLoaded != null) OnAdLoaded(this, EventArgs.Empty);
		}

		// The user taps the banner and the ad opens.
		public void Open()
		{
			Debug.Log("banner: opened");
			if (OnAdOpening != null) OnAdOpening(this, EventArgs.Empty);
		}

		public void Show() { Set(!Destroyed, "shown"); }
		public void Hide() { Set(false, "hidden"); }

		public void Destroy()
		{
			Destroyed = true;
			Set(false, "destroyed");
		}

		void Set(bool shown, string what)
		{
			Shown = shown;
			Debug.Log("banner: " + what);
		}
	}
}
