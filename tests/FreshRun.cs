using UnityEngine;
using Xunit;

// The game keeps static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts a fresh run with the AppController values it relies on.</summary>
public abstract class FreshRun
{
	protected FreshRun()
	{
		EngineHost.Clear();
		foreach (string item in Scenes.Items)
			typeof(AppController).GetField(item).SetValue(null, 10);
		AppController.Pallet = 0;
		AppController.isMusic = AppController.adMobCall = AppController.adMobShow = true;
		AppController.GameOver = AppController.IsPaused = AppController.NoAds = AppController.PurchaseDone = AppController.PopActive = false;
		AppController.CacheCB = AppController.AdColonyCacheVideo = true;
		AppController.ShowCB = AppController.AdColonyShowVideo = false;
	}
}
