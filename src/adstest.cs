using UnityEngine;

/// <summary>
/// Empty component. Attaching it has no effect.
/// </summary>
public class adstest : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
