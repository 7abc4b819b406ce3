/*
 * Opens the respective popup and raises AppController.PopActive when a single touch begins on this
 * object's 2D collider.
 */
using UnityEngine;

public class OpenPop : MonoBehaviour {

	bool detected;
	public GameObject respective;
	void Start () {
	}
	
	void Update () {

				if (Input.touchCount == 1)
						{
						Vector3 touchPosWorld = Camera.main.ScreenToWorldPoint (Input.GetTouch(0).position);
						Vector2 touchPosWorld2D = new Vector2(touchPosWorld.x,touchPosWorld.y);
						
						// The touch is mapped to world space through the main camera and compared
						// with the collider found at that point; only a touch that begins there
						// opens the popup.
						if (Input.GetTouch (0).phase == TouchPhase.Began && detected==false && gameObject.GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPosWorld2D))
								{
									respective.SetActive(true);
									AppController.PopActive = true;
								}
						if (Input.GetTouch (0).phase == TouchPhase.Ended || Input.GetTouch (0).phase == TouchPhase.Canceled)
								{
								if(detected==true)
									{
									detected=false;
									}
								}
						}
    }
}
