/*
 * Reloads the level saved under lastLoadedLevel, or CityLevel_1 when that value is empty.
 * loadLevel spends one Key to start that level, or shows keysPanel when no key is left.
 */
using UnityEngine;
using Soomla;
using Soomla.Store;
using Soomla.Highway;


public class LoadLevelAuto : MonoBehaviour {

	string levelToLoad;
	int keyBalance;
	public GameObject keysPanel;

	// Use this for initialization
	void Start () {
		levelToLoad = KeyValueStorage.GetValue("lastLoadedLevel");
		if(string.IsNullOrEmpty(levelToLoad)) {
			levelToLoad ="CityLevel_1";
		}

		Debug.Log(levelToLoad);

	}

	
	public void loadLevel () {
		
		keyBalance = StoreInventory.GetItemBalance("Key");
		
		if (keyBalance >= 1) { 
			
			// The canvas is shown before loading starts, and LoadingScreen hides it once no level
			// is loading.
			LoadingScreen.show();
			StoreInventory.TakeItem("Key", 1);
			Application.LoadLevelAsync(levelToLoad);
			
			
		} else {
			
			keysPanel.SetActive(true);
		}



	}
}
