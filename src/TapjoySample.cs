/*
 * Starts Tapjoy. Awake subscribes to the connect callbacks. Start enables logging, connects with
 * AppID and SecretKey on Android only, then requests tap points and a display ad. OnDisable
 * unsubscribes.
 */
using UnityEngine;

public class TapjoySample : MonoBehaviour {
	
	public string AppID;
	public string SecretKey;
	
	void Start () {
		if (Application.platform == RuntimePlatform.Android) {
			// On Android, attaches this thread to the Java VM before any plugin calls.
			AndroidJNI.AttachCurrentThread();
		} 
		
		TapjoyPlugin.EnableLogging(true);
		
		if (Application.platform == RuntimePlatform.Android) {
			TapjoyPlugin.RequestTapjoyConnect(AppID, SecretKey);
		}
		
		// Update tapPoints
		TapjoyPlugin.GetTapPoints();
		TapjoyPlugin.GetDisplayAd();
	}
	
	void Awake(){
		Debug.Log ("C#: Awaking and adding Tapjoy Events");
		TapjoyPlugin.connectCallSucceeded += HandleTapjoyConnectSuccess;
		TapjoyPlugin.connectCallFailed += HandleTapjoyConnectFailed;
	}
	void OnDisable(){
		Debug.Log ("C#: Disabling and removing Tapjoy Events");
		TapjoyPlugin.connectCallSucceeded -= HandleTapjoyConnectSuccess;
		TapjoyPlugin.connectCallFailed -= HandleTapjoyConnectFailed;
	}
	
	public void HandleTapjoyConnectSuccess ()
	{
		Debug.Log ("C#: HandleTapjoyConnectSuccess");
	}
	public void HandleTapjoyConnectFailed ()
	{
		Debug.Log ("C#: HandleTapjoyConnectFailed");
	}
}
