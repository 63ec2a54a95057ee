/*
 * Holds a level's speed, next level name and game-over and boss flags; Start records
 * Application.loadedLevelName in key-value storage.
 */
using UnityEngine;
using Soomla;

public class GameController : MonoBehaviour {
	public string nextLevelName;
	public double curSpeed;
	public bool gameOver;
	public bool levelBossActive;

	void Start () {
		// The level the menu resumes.
		KeyValueStorage.SetValue("lastLoadedLevel", Application.loadedLevelName);
	}
}
