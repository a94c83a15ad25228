using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Switches the cameras in the list and hides the movement controls while MapCamera renders.
/// </summary>
public class MapButton : MonoBehaviour {

	public List<Camera> camera; // camera render list which have camera enable or disable
	public GameObject jumpButton, runButton, joystick;

	// Use this for initialization
	void Start () {
		// Only the camera named exactly "Main Camera" starts enabled.
		if (camera.Count > 0)
		{
			foreach(Camera c in camera)
			{
				if(c.name == "Main Camera")
				{
					c.enabled = true; // set firstPersonCamera enable
				}else
				{
					c.enabled = false; // all other camera disable
				}
			}
		}
	}
	
	/// <summary>
	/// Every camera's enabled state is flipped. The controls end up as set for the last camera in
	/// the list.
	/// </summary>
	public void switchCamera(){
		foreach (Camera c in camera) {
			if (c.enabled == true) {
				c.enabled = false;
			} else {
				c.enabled = true;
			}

			if (c.name == "MapCamera" && c.enabled) {
				jumpButton.SetActive (false);
				runButton.SetActive (false);
				joystick.SetActive (false);
			}
			else{
				jumpButton.SetActive (true);
				runButton.SetActive (true);
				joystick.SetActive (true);
			}

		}
		
	}
}
