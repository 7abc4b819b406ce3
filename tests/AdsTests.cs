using System.Linq;
using Soomla.Store;
using UnityEngine;
using Xunit;

// Banner, interstitial, video, offer wall, screen analytics and 16:9 framing.
public class AdsTests : FreshRun
{
	static string[] Lines(string start) { return EngineHost.Log.Where(l => l.StartsWith(start)).ToArray(); }

	[Fact]
	public void OneBannerIsRequestedShownInTheMenuAndHiddenInTheGame()
	{
		Scenes.Menu();
		var banner = BannerAdmob.bannerView;
		Assert.True(banner.Shown);
		Assert.DoesNotContain("HandleAdOpened event received", EngineHost.Log);
		banner.Open();
		Assert.Contains("HandleAdOpened event received", EngineHost.Log);
		Scenes.Game(10);
		Assert.False(banner.Shown);
		Scenes.Menu();
		Assert.True(banner.Shown);
		Assert.Same(banner, BannerAdmob.bannerView);
		Assert.Single(Lines("banner: requested"));
	}

	[Fact]
	public void GameSceneShowsAnInterstitialThenCachesTheNext()
	{
		Scenes.Menu();
		EngineHost.Log.Clear();
		Scenes.Game(10);
		EngineHost.Frame();
		Assert.Equal(new[] { "didDisplayInterstitial: Default", "didCacheInterstitial: Default" }, Lines("did"));
	}

	[Fact]
	public void RequestedVideoShowsOnceAvailableThenTheNextIsPrepared()
	{
		AppController.AdColonyCacheVideo = false;
		Scenes.Menu();
		Scenes.Wait(0.1f);
		Assert.True(AppController.AdColonyShowVideo);
		AppController.AdColonyCacheVideo = true;
		Scenes.Wait(0.1f);
		Assert.Equal(new[] { "adcolony: configured ADCOLONY_APP_ID", "adcolony: video shown in ADCOLONY_ZONE_ID", "adcolony: configured ADCOLONY_APP_ID" }, Lines("adcolony"));
	}

	[Fact]
	public void AfterAdRemovalNoAdIsShownOrRequested()
	{
		Scenes.Menu();
		Scenes.Click("ShowPop");
		Market.PayOnce();
		Scenes.Click("NoAdsBtn");
		EngineHost.Log.Clear();
		Scenes.Game(10);
		Scenes.Menu();
		Scenes.Wait(0.1f);
		Assert.Equal(new[] { "banner: destroyed", "banner: destroyed" }, Lines("banner"));
		Assert.Empty(Lines("chartboost"));
		Assert.Empty(Lines("adcolony: video shown"));
		Assert.False(AppController.AdColonyShowVideo);
	}

	[Fact]
	public void OfferWallConnectsWithItsIdsAndFailsWithoutAnAppId()
	{
		Scenes.Menu();
		Assert.Contains("C#: HandleTapjoyConnectSuccess", EngineHost.Log);
		Assert.DoesNotContain("C#: HandleTapjoyConnectFailed", EngineHost.Log);
		TapjoySample noId = new GameObject("Tapjoy").AddComponent<TapjoySample>();
		noId.AppID = "";
		noId.SecretKey = "TAPJOY_SECRET_KEY";
		EngineHost.Frame();
		Assert.Contains("C#: HandleTapjoyConnectFailed", EngineHost.Log);
	}

	[Fact]
	public void EachSceneLogsItsScreenOnceAndFramesTheCameraAt16To9()
	{
		Scenes.Menu();
		Assert.Equal(16f / 9, Camera.main.aspect);
		Scenes.Game(10);
		Scenes.Wait(0.1f);
		Assert.Equal(16f / 9, Camera.main.aspect);
		Assert.Equal(new[] { "analytics: screen Menu", "analytics: screen Game" }, Lines("analytics"));
	}
}
