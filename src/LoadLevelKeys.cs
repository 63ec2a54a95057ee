/*
 * Runs the same key-gated load as LoadLevelAuto, but a pointer click starts it and the scene name
 * comes from the public level field.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using Soomla;
using Soomla.Store;
using Soomla.Highway;

public class LoadLevelKeys : MonoBehaviour, IPointerClickHandler {
	public string level;
	int keyBalance;
	public GameObject keysPanel;
	
	public void OnPointerClick(PointerEventData data) {
		LevelLoad();
	}
	

	public void LevelLoad(){

		keyBalance = StoreInventory.GetItemBalance("Key");
		
		if (keyBalance >= 1) { 

			LoadingScreen.show();
			// The key is taken before the async load starts.
			StoreInventory.TakeItem("Key", 1);
			Application.LoadLevelAsync(level);


		} else {

			keysPanel.SetActive(true);
		}

	}



}
