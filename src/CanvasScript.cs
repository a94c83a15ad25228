/*
 * Sets the look of three level buttons, the canvas children at indices 1 to 3, from saved
 * PlayerPrefs values. Each button's child 2 is hidden once ExperirnceLevel reaches 7, 15 or 23.
 * Its Image sprite is loaded from Resources as the locked or unlocked picture, depending on
 * whether UnlockScene2, UnlockScene3 or UnlockScene4 equals 1. Start applies this once and then
 * calls updateCanvas, which repeats the same pass, so calling it again after those keys change
 * refreshes the buttons.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class CanvasScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	




		// Starts at 1, so canvas child 0 is never touched; only children 1 to 3 are matched by the
		// switch, and any further children are walked but left as they are.
		for (int i = 1; i < transform.childCount; i++) {
			
		switch (i) {
			case 1:

			// A missing key reads as 0, so on a fresh install child 2 stays shown. Example:
			// ExperirnceLevel 10 hides this overlay (10 >= 7) but leaves the one in case 2 shown
			// (10 < 15).
			if(PlayerPrefs.GetInt("ExperirnceLevel")>= 7)
			transform.GetChild(i).transform.GetChild(2).active=false;
			else
			transform.GetChild(i).transform.GetChild(2).active=true;


			// Only the exact value 1 counts as unlocked; 0, a missing key or any other number
			// takes the locked sprite.
			if(PlayerPrefs.GetInt("UnlockScene2")==1){
					// The sprite name is looked up in a Resources folder at runtime, so renaming
					// the asset breaks this load without a compile error.
					transform.GetChild(i).transform.GetComponent<Image>().sprite=Resources.Load<Sprite>("2_unlocked");
			transform.GetChild(i).transform.GetChild(0).active=false;
			transform.GetChild(i).transform.GetChild(1).active=true;
			}
			else{
			transform.GetChild(i).transform.GetComponent<Image>().sprite=Resources.Load<Sprite>("2_locked");
			transform.GetChild(i).transform.GetChild(1).active=true;
			transform.GetChild(i).transform.GetChild(0).active=false;
				}
			break;
			case 2:

				// Same pattern as case 1, with the level threshold 15 and the key UnlockScene3.
				if(PlayerPrefs.GetInt("ExperirnceLevel")>= 15)
					transform.GetChild(i).transform.GetChild(2).active=false;
					else
					transform.GetChild(i).transform.GetChild(2).active=true;
				
				if(PlayerPrefs.GetInt("UnlockScene3")==1){
					transform.GetChild(i).transform.GetComponent<Image>().sprite=Resources.Load<Sprite>("3_unlocked");
					transform.GetChild(i).transform.GetChild(0).active=false;
					transform.GetChild(i).transform.GetChild(1).active=true;
				}
				else{
					transform.GetChild(i).transform.GetComponent<Image>().sprite=Resources.Load<Sprite>("3_locked");
					transform.GetChild(i).transform.GetChild(1).active=true;
					transform.GetChild(i).transform.GetChild(0).active=false;
				}
				break;

			case 3:

					
					// Threshold 23 and key UnlockScene4 for the third button.
					if(PlayerPrefs.GetInt("ExperirnceLevel")>= 23)
						transform.GetChild(i).transform.GetChild(2).active=false;
						else
						transform.GetChild(i).transform.GetChild(2).active=true;
					
					
					if(PlayerPrefs.GetInt("UnlockScene4")==1){
						transform.GetChild(i).transform.GetComponent<Image>().sprite=Resources.Load<Sprite>("4_unlocked");
						transform.GetChild(i).transform.GetChild(0).active=false;
						transform.GetChild(i).transform.GetChild(1).active=true;
					}
					else{
						transform.GetChild(i).transform.GetComponent<Image>().sprite=Resources.Load<Sprite>("4_locked");
						transform.GetChild(i).transform.GetChild(1).active=true;
						transform.GetChild(i).transform.GetChild(0).active=false;
					}
			break;
			}

		}
		updateCanvas ();

	}

	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Reads every key afresh, so repeated calls give the same result until those PlayerPrefs
	/// values change.
	/// </summary>
	public void updateCanvas(){


		for (int i = 1; i < transform.childCount; i++) {

			switch (i) {
			case 1:

				if(PlayerPrefs.GetInt("ExperirnceLevel")>= 7)
					transform.GetChild(i).transform.GetChild(2).active=false;
				else
					transform.GetChild(i).transform.GetChild(2).active=true;


				if(PlayerPrefs.GetInt("UnlockScene2")==1){
					transform.GetChild(i).transform.GetComponent<Image>().sprite=Resources.Load<Sprite>("2_unlocked");
					transform.GetChild(i).transform.GetChild(0).active=false;
					transform.GetChild(i).transform.GetChild(1).active=true;
				}
				else{
					transform.GetChild(i).transform.GetComponent<Image>().sprite=Resources.Load<Sprite>("2_locked");
					transform.GetChild(i).transform.GetChild(1).active=true;
					transform.GetChild(i).transform.GetChild(0).active=false;
				}
				break;
			case 2:

				if(PlayerPrefs.GetInt("ExperirnceLevel")>= 15)
					transform.GetChild(i).transform.GetChild(2).active=false;
				else
					transform.GetChild(i).transform.GetChild(2).active=true;

				if(PlayerPrefs.GetInt("UnlockScene3")==1){
					transform.GetChild(i).transform.GetComponent<Image>().sprite=Resources.Load<Sprite>("3_unlocked");
					transform.GetChild(i).transform.GetChild(0).active=false;
					transform.GetChild(i).transform.GetChild(1).active=true;
				}
				else{
					transform.GetChild(i).transform.GetComponent<Image>().sprite=Resources.Load<Sprite>("3_locked");
					transform.GetChild(i).transform.GetChild(1).active=true;
					transform.GetChild(i).transform.GetChild(0).active=false;
				}
				break;

			case 3:


				if(PlayerPrefs.GetInt("ExperirnceLevel")>= 23)
					transform.GetChild(i).transform.GetChild(2).active=false;
				else
					transform.GetChild(i).transform.GetChild(2).active=true;


				if(PlayerPrefs.GetInt("UnlockScene4")==1){
					transform.GetChild(i).transform.GetComponent<Image>().sprite=Resources.Load<Sprite>("4_unlocked");
					transform.GetChild(i).transform.GetChild(0).active=false;
					transform.GetChild(i).transform.GetChild(1).active=true;
				}
				else{
					transform.GetChild(i).transform.GetComponent<Image>().sprite=Resources.Load<Sprite>("4_locked");
					transform.GetChild(i).transform.GetChild(1).active=true;
					transform.GetChild(i).transform.GetChild(0).active=false;
				}
				break;
			}
		}
	}
}
