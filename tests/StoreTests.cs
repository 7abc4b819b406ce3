using Soomla.Store;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The store popup, purchases through the market stand-in, the coin text, ads off.
public class StoreTests : FreshRun
{
	static void Buy(string button, bool paid)
	{
		Scenes.Click("ShowPop");
		if (paid) Market.PayOnce();
		Assert.True(Scenes.Click(button));
		Assert.Null(Scenes.Find("StorePopup"));
	}

	[Fact]
	public void StoreButtonOpensThePopupAndCloseHidesIt()
	{
		Scenes.Menu();
		Assert.True(Scenes.Tap("StoreButton"));
		Assert.NotNull(Scenes.Find("StorePopup"));
		Assert.True(AppController.PopActive);
		Assert.True(Scenes.Click("Close"));
		Assert.Null(Scenes.Find("StorePopup"));
		Assert.False(AppController.PopActive);
	}

	[Theory]
	[InlineData("Coins2000", 2000)]
	[InlineData("Coins5000", 5000)]
	[InlineData("Coins8000", 8000)]
	[InlineData("Coins15000", 15000)]
	public void PaidCoinPackAddsItsCoinsAndPlaysTheAnimationOnce(string button, int coins)
	{
		Scenes.Menu();
		PlayerPrefs.SetInt("TotalScore", 1500);
		Buy(button, true);
		Assert.Equal(1500 + coins, PlayerPrefs.GetInt("TotalScore"));
		Assert.Equal(1500 + coins, AppController.TotalCoins);
		Assert.Equal((1500 + coins).ToString(), Scenes.Find("Coins").GetComponent<Text>().text);
		Assert.NotNull(Scenes.Find("PurchaseAnim"));
		Assert.False(AppController.PurchaseDone);
	}

	[Fact]
	public void UnpaidMarketGrantsNothing()
	{
		Scenes.Menu();
		Buy("Coins15000", false);
		Buy("NoAdsBtn", false);
		Assert.Equal("0", Scenes.Find("Coins").GetComponent<Text>().text);
		Assert.Null(Scenes.Find("PurchaseAnim"));
		Assert.True(BannerAdmob.bannerView.Shown);
		Assert.NotNull(Scenes.Find("NoAdsButton"));
		Assert.False(AppController.NoAds);
	}

	[Fact]
	public void PaidAdRemovalDestroysTheBannerAndHidesTheAdObjects()
	{
		Scenes.Menu();
		Buy("NoAdsBtn", true);
		Assert.True(BannerAdmob.bannerView.Destroyed);
		Assert.Null(Scenes.Find("NoAdsButton"));
		Assert.Null(Scenes.Find("BannerFrame"));
		Assert.True(AppController.NoAds);
		Scenes.Menu();
		Assert.Null(Scenes.Find("NoAdsButton"));
	}
}
