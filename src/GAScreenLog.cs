/*
 * Logs the configured screenName to Google Analytics once, when the scene starts.
 */
using UnityEngine;

public class GAScreenLog : MonoBehaviour 
{
  public string screenName;
    void Start ()  
    {     
       GoogleAnalytics.instance.LogScreen(screenName);
    }

	void Update () 
    {
	}

}
