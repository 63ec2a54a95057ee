/*
 * On click, shows the loading canvas and loads the next scene that GameController names.
 */
using UnityEngine;
using UnityEngine.UI; 
using UnityEngine.EventSystems;

public class LoadNextLevel : MonoBehaviour, IPointerClickHandler {

	public string level;
	public GameController gamecontroller;

	
	// Use this for initialization
	void Start () {
		// Copied once in Start, so nextLevelName must already be set by then.
		level = gamecontroller.nextLevelName;
	}

		public void OnPointerClick(PointerEventData data) {
		LoadingScreen.show();

		Application.LoadLevelAsync(level);

	}
}
