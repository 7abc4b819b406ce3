// Stand-in for the Tapjoy offer-wall plugin: reaches no network; a connect succeeds when an app id
// and a secret key are given and fails otherwise.
using System;
using UnityEngine;

public static class TapjoyPlugin
{
	public static event Action connectCallSucceeded, connectCallFailed;

	public static void EnableLogging(bool enable) { }

	public static void RequestTapjoyConnect(string appID, string secretKey)
	{
		Debug.Log("tapjoy: connecting " + appID);
		Action result = string.IsNullOrEmpty(appID) || string.IsNullOrEmpty(secretKey) ? connectCallFailed : connectCallSucceeded;
		if (result != null) result();
	}

	public static void GetTapPoints() { }
	public static void GetDisplayAd() { }
}
