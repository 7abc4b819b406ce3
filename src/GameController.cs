using UnityEngine;

/// <summary>
/// Works on the item objects standing in the serving slots.
/// </summary>
public class GameController
{
	// The active objects tagged "ActiveObjects", as Control collects them.
	public static GameObject[] PlacedObjects
	{
		get { return GameObject.FindGameObjectsWithTag("ActiveObjects"); }
	}

	public static void DeActivateAll (GameObject[] objects)
	{
		for(int i=0;i<objects.Length;i++)
			objects[i].SetActive(false);
	}
}
