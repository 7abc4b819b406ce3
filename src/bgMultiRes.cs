using UnityEngine;

/// <summary>
/// Forces the main camera to a 16:9 aspect so the background keeps the same framing on every
/// screen.
/// </summary>
public class bgMultiRes : MonoBehaviour {
    void Start () {

        // The cast makes this float division; integer 16 / 9 would give 1.
        Camera.main.aspect = (float )16 / 9;
    }

    // Update is called once per frame
    void Update () {
	
    }
}
