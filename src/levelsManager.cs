/*
 * Unlocks level buttons from the saved "LevelNumber" and loads a level scene only when its number
 * is at most that value.
 */
using UnityEngine;

public class levelsManager : MonoBehaviour {

	private int unlockLevel;
	public GameObject [] locke;
	// Use this for initialization
	void Start () {
		if (PlayerPrefs.GetInt ("LevelNumber") == 0) {
			unlockLevel = 1;
			PlayerPrefs.SetInt ("LevelNumber", 1);
		} else {
			unlockLevel = PlayerPrefs.GetInt("LevelNumber");
		}
		// With 3 stored, locke[0] to locke[2] are hidden.
		for(int i =0; i<unlockLevel; i++)
		{
			locke[i].SetActive(false);
		}
	}

	public void LevelNumber(int level){
		if (level <= PlayerPrefs.GetInt ("LevelNumber")) {
				Application.LoadLevel (level);
			}
	}
}
