// Stand-in for the Google Analytics plugin: sends nothing; a logged screen is a Debug.Log line.
using UnityEngine;

public class GoogleAnalytics
{
	public static GoogleAnalytics instance = new GoogleAnalytics();

	public void LogScreen(string title) { Debug.Log("analytics: screen " + title); }
}
