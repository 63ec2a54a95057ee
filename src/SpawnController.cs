/*
 * Spawns random hazards in endless waves. Start finds the tagged GameController and runs
 * SpawnWaves, which waits startWait, places hazardCount prefabs spawnWait apart, then pauses
 * waveWait. Update stops every coroutine once gameOver or levelBossActive is set.
 */
using UnityEngine;
using System.Collections;


public class SpawnController : MonoBehaviour{
	
	public GameObject[] hazards;
	public Vector3 spawnValues;
	public int hazardCount;
	public float spawnWait;
	public float startWait;
	public float waveWait;
	
	
	
	private GameController gameController;
	
	void Start () {
		GameObject gameControllerObject = GameObject.FindGameObjectWithTag ("GameController");
		gameController = gameControllerObject.GetComponent<GameController>();
		
		StartCoroutine(SpawnWaves());
		
		
	}
	
	void Update() {
		if (gameController.gameOver || gameController.levelBossActive) {
			StopAllCoroutines();
		}
		
	}
	
	
	
	
	
	IEnumerator SpawnWaves(){
		yield return new WaitForSeconds (startWait);
		while (true) {
			for (int i = 0; i < hazardCount; i++) {
				GameObject hazard = hazards [Random.Range (0, hazards.Length)];
				// Only x is random, between -spawnValues.x and spawnValues.x; with x = 6, hazards
				// land anywhere from -6 to 6 at a fixed y and z.
				Vector3 spawnPosition = new Vector3 (Random.Range (-spawnValues.x, spawnValues.x),spawnValues.y, spawnValues.z);
				Quaternion spawnRotation = Quaternion.identity;
				Instantiate (hazard, spawnPosition, spawnRotation);
				yield return new WaitForSeconds (spawnWait);
			}
			yield return new WaitForSeconds (waveWait);
			
			
		}
		
	}
	
}
