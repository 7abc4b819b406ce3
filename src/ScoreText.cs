/*
 * Every frame, shows the saved TotalScore from PlayerPrefs in ScoreObj's UI Text, or 0 if no score
 * has been saved.
 */
using UnityEngine;

public class ScoreText : MonoBehaviour {
	
	public GameObject ScoreObj;
	void Start () {
		
	}
	
	void Update () {
		ScoreObj.GetComponent<UnityEngine.UI.Text>().text = PlayerPrefs.GetInt("TotalScore").ToString();
	}
}
