/*
 * Each physics step, sets this Rigidbody's velocity along its forward axis to the tagged
 * GameController's curSpeed.
 */
using UnityEngine; 

public class RoadSpeed : MonoBehaviour {
	private GameController gameController;
	void Start() { 
		GameObject gameControllerObject = GameObject.FindGameObjectWithTag ("GameController");
		gameController = gameControllerObject.GetComponent<GameController>();

	} 
	void FixedUpdate () {
		GetComponent<Rigidbody>().velocity = transform.forward *  (float) gameController.curSpeed;
		
	} 
}
