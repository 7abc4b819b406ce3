/*
 * Checks a combination of placed items whenever AppController.IsCheck is raised. It joins the
 * names of all objects tagged ActiveObjects, sorts the characters, and looks for a hidden prepared
 * template with exactly that name. A match is cloned and shown; otherwise WrongItem is cloned. It
 * then clears as many position flags as there were items, hides the used objects and resets the
 * name.
 */
using UnityEngine;
using System;


public class Control : MonoBehaviour {
	string ObjName = string.Empty;
	char[] sName;
	
	public static GameObject[] ActiveObjects;
	
	GameObject[] Prepared;
	
	GameObject select = null;
	
	public GameObject WrongItem;
	void Start()
	{	
		// Templates are collected while they are still active and then hidden, because
		// FindGameObjectsWithTag skips inactive objects.
		Prepared = GameObject.FindGameObjectsWithTag("Prepared");
		for(int p=0;p<Prepared.Length;p++)
		{
			Prepared[p].SetActive(false);
		}
		
		
	}
	
	void Update()
	{
		
		if(AppController.IsCheck == true)
		{
			
			ActiveObjects = GameObject.FindGameObjectsWithTag("ActiveObjects");
			for(int i=0;i<ActiveObjects.Length;i++)
			{
				ObjName += ActiveObjects[i].name;
				// Retagging keeps these objects out of the next check's search.
				ActiveObjects[i].tag = "PlacedObjects";
			}
			
			sName  = ObjName.ToCharArray(); 
			
			// Sorting makes the key independent of placement order: items named B, A and C join to
			// BAC, and that sorts to ABC.
			Array.Sort(sName);
			ObjName = new string(sName);  
			
			AppController.IsCheck = false;
			
			for(int x=0;x<Prepared.Length;x++)
			{
				if(Prepared[x].name == ObjName)
				{
					select = Prepared[x];
					break;
				}
			}
			
			if(select)
			{
				GameObject obj = Instantiate(select,select.transform.position,Quaternion.identity) as GameObject;
				
				obj.name = ObjName;
				
				obj.SetActive(true);
				select = null;
			}
			else
			{
				// No template matched the sorted name, so a copy of WrongItem is shown instead.
				GameObject obj = Instantiate(WrongItem,WrongItem.transform.position,Quaternion.identity) as GameObject;
				obj.SetActive(true);
				Debug.Log("Wrong Name : "+ObjName);
			}
			// Clears the first N position flags for N items, up to six; any other count leaves
			// them all unchanged.
			if(ActiveObjects.Length == 1)
			{
				AppController.IsPositionOne = false;
			}
			else if(ActiveObjects.Length == 2)
			{
				AppController.IsPositionOne    = false;
				AppController.IsPositionTwo    =  false;
			}
			else if(ActiveObjects.Length == 3)
			{
				AppController.IsPositionOne    = false;
				AppController.IsPositionTwo    =  false;
				AppController.IsPositionThree  =  false;
			}
			else if(ActiveObjects.Length == 4)
			{
				AppController.IsPositionOne    = false;
				AppController.IsPositionTwo    =  false;
				AppController.IsPositionThree  =  false;
				AppController.IsPositionFour   =  false;
			}
			else if(ActiveObjects.Length == 5)
			{
				AppController.IsPositionOne    = false;
				AppController.IsPositionTwo    =  false;
				AppController.IsPositionThree  =  false;
				AppController.IsPositionFour   =  false;
				AppController.IsPositionFive   =  false;
				
			}
			else if(ActiveObjects.Length == 6)
			{
				AppController.IsPositionOne    = false;
				AppController.IsPositionTwo    =  false;
				AppController.IsPositionThree  =  false;
				AppController.IsPositionFour   =  false;
				AppController.IsPositionFive   =  false;
				AppController.IsPositionSix    =  false;
			}
			else
			{
				
			}
			
			if(ActiveObjects.Length > 0)
			{
				for(int j=0;j<ActiveObjects.Length;j++)
				{
					ActiveObjects[j].SetActive(false);
				}
			}
			// Reset here because the loop above appends to the name.
			ObjName = string.Empty;
		}
	}

}
