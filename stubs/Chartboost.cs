// Stand-in for the Chartboost SDK: plain interstitials that reach no network; caching and showing
// raise the SDK's events at once and leave a Debug.Log line.
using System;
using UnityEngine;

namespace ChartboostSDK
{
	public class CBLocation
	{
		public static readonly CBLocation Default = new CBLocation();
		public override string ToString() { return "Default"; }
	}

	public enum CBImpressionError { Internal }

	public static class Chartboost
	{
		public static event Action<CBLocation, CBImpressionError> didFailToLoadInterstitial;
		public static event Action<CBLocation> didDismissInterstitial, didCloseInterstitial, didClickInterstitial, didCacheInterstitial, didDisplayInterstitial;
		public static event Func<CBLocation, bool> shouldDisplayInterstitial;

		public static void cacheInterstitial(CBLocation location)
		{
			Debug.Log("chartboost: caching an interstitial");
			if (didCacheInterstitial != null) didCacheInterstitial(location);
		}

		public static void showInterstitial(CBLocation location)
		{
			Debug.Log("chartboost: showing an interstitial");
			if (shouldDisplayInterstitial != null && shouldDisplayInterstitial(location) && didDisplayInterstitial != null)
				didDisplayInterstitial(location);
		}
	}
}
