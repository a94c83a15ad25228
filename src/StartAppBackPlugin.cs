using UnityEngine;

public class StartAppBackPlugin : MonoBehaviour {

	// Use this for initialization
	void Start () {
		StartApp.StartAppWrapper.loadAd ();
	}
	
	// Update is called once per frame
	void Update () {
		// Quits on Escape only when the StartApp back handler returns false.
		if ((Input.GetKeyUp (KeyCode.Escape)) && (!StartApp.StartAppWrapper.onBackPressed (gameObject.name))) {
			exit();
		}
	}

	private void exit(){

		Application.Quit ();
		
	}

}
