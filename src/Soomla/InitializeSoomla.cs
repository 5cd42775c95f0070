/*
 * Starts the Soomla store with StoreAssets. The empty initialized handler is attached first, so
 * the event is not missed if Initialize raises it at once.
 */
using UnityEngine;
using Soomla;
using Soomla.Store;

namespace Soomla{
 	public class InitializeSoomla : MonoBehaviour {

		// Use this for initialization
		public void Start(){
			StoreEvents.OnSoomlaStoreInitialized += OnSoomlaStoreInitialized;

			SoomlaStore.Initialize(new StoreAssets());
		}

		public void OnSoomlaStoreInitialized() {
		}

	}
 }
