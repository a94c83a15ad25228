using UnityEngine;

public class Carrotatio : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	// Fixed 0.09 degrees per frame, so the spin speed follows the frame rate.
	transform.Rotate(0,0.09f,0);
	}
}
