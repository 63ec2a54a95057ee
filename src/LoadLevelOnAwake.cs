/*
 * Caches ads once at startup, then asynchronously loads the scene named in level.
 */
using UnityEngine;

public class LoadLevelOnAwake : MonoBehaviour {
	public string level;
	// Use this for initialization
	void Start () {
		AdBuddizBinding.SetAndroidPublisherKey("YOUR_ADBUDDIZ_PUBLISHER_KEY");
		AdBuddizBinding.CacheAds();
		
		Application.LoadLevelAsync(level);
		
	}
	

	
}
