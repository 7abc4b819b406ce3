// Stand-in for the AdColony SDK: plain video ads that reach no network; Configure readies one video
// for each zone given, ShowVideoAd plays one and uses it up, each with a Debug.Log line.
using System.Collections.Generic;
using UnityEngine;

public static class AdColony
{
	static readonly HashSet<string> ready = new HashSet<string>();

	static AdColony() { EngineHost.Cleared += ready.Clear; }

	public static void Configure(string appVersion, string appId, params string[] zoneIds)
	{
		Debug.Log("adcolony: configured " + appId);
		ready.UnionWith(zoneIds);
	}

	public static bool IsVideoAvailable(string zoneId) { return ready.Contains(zoneId); }

	public static void ShowVideoAd(string zoneId)
	{
		if (ready.Remove(zoneId))
			Debug.Log("adcolony: video shown in " + zoneId);
	}
}
