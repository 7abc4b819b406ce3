using UnityEngine;
using Soomla;
using Soomla.Store;

namespace Soomla{
/// <summary>
/// Registers the store catalog from StoreAssets with SOOMLA at startup.
/// </summary>
public class InitializeSoomla : MonoBehaviour {

	public void Start () 
	{
		// Subscribed before Initialize so the initialized event is not missed.
		StoreEvents.OnSoomlaStoreInitialized +=
			OnSoomlaStoreInitialized;		

		// Make SOOMLA aware of your game's economy definition
			// (songs, currencies, store icons, prices, etc.)
		SoomlaStore.Initialize(new StoreAssets ());
	}

	public void OnSoomlaStoreInitialized ()
	{
	}

} }
