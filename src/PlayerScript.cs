/*
 * Handles player contact: an ExitPoint trigger sends levelFinished to the LevelManager object, and
 * hitting a Key sends keyCollected to that key. The static key count resets at Start.
 */
using UnityEngine;

public class PlayerScript : MonoBehaviour {

	public static int keysCollected = 0;

	// Use this for initialization
	void Start () {
		keysCollected = 0;
	}

	void OnTriggerEnter(Collider obj){
		if (obj.tag == Tags.exitPoint) 
		{
			GameObject.FindGameObjectWithTag(Tags.levelManager).SendMessage("levelFinished");
		}
	}

	void OnControllerColliderHit(ControllerColliderHit hit){
	
		if (hit.collider.gameObject.tag == Tags.keyTag) {
			hit.collider.gameObject.SendMessage ("keyCollected");
		}

	}

}
