using UnityEngine;
using UnityEngine.UI;

public class LoadingScreen : MonoBehaviour
{
	
	private static LoadingScreen instance;
	public Canvas loadingCanvas;
	
	void Awake() {
		// A second copy arriving with a new scene destroys itself, keeping the first canvas alive
		// across loads.
		if (instance) {                         // if instance reference has already been set
			Destroy(gameObject);            // then destroy this
			hide();
			return;
		} else {                // if instance reference has not been set
			instance = this;        // then set this in instance reference
		}
		loadingCanvas.enabled = false;  // disable canvas when starting
		// Lets the overlay survive scene changes so it can cover the async load.
		DontDestroyOnLoad(this);
	}

	/// <summary>
	/// Hides the overlay on the first frame no level is loading, so show only lasts through a load.
	/// </summary>
	void Update(){
		if (Application.isLoadingLevel == false) {
			
			hide();
		}
	}
	
	/// <summary>
	/// Does nothing when no instance exists, so scenes without the overlay can still call it.
	/// </summary>
	public static void show() {
		if (!InstanceExists()) {
			return;
		}
		instance.loadingCanvas.enabled = true;
		
	}
	
	public static void hide() {
		if (!InstanceExists()) {
			return;
		}
		instance.loadingCanvas.enabled = false;
		
	}
	
	private static bool InstanceExists() {
		if (!instance) {
			return false;
		}
		return true;
	}
	
}
