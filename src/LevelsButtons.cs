/*
 * Shows one level's saved record on the level-select screen. The GameObject's own name, Level1 to
 * Level5, picks the PlayerPrefs keys. The first starsEarned star images get the filled sprite, and
 * the best time is written as minutes:seconds.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class LevelsButtons : MonoBehaviour {
	public List<GameObject> starsTaken;
	public Text bestTimeText;
	public Sprite filledStar;
	private static bool isUnlocked = false;
	// Use this for initialization
	void Start () {
		int starsEarned = 0;
		int timeTaken = 0;
		// Any other object name leaves both values at 0, so no star fills and the text reads "Best
		// Time: 0:0".
		if (gameObject.name == "Level1") {
			starsEarned = PlayerPrefs.GetInt ("Level1Stars");
			timeTaken = PlayerPrefs.GetInt ("Level1TimeTaken");
			print("Level1: "+ starsEarned +","+ timeTaken);
		} else if(gameObject.name == "Level2") {
			starsEarned = PlayerPrefs.GetInt ("Level2Stars");
			timeTaken = PlayerPrefs.GetInt ("Level2TimeTaken");
			print ("Level2: " + starsEarned + "," + timeTaken);
		}
		else if(gameObject.name == "Level3") {
			starsEarned = PlayerPrefs.GetInt ("Level3Stars");
			timeTaken = PlayerPrefs.GetInt ("Level3TimeTaken");
			print ("Level3: " + starsEarned + "," + timeTaken);
		}
		else if(gameObject.name == "Level4") {
			starsEarned = PlayerPrefs.GetInt ("Level4Stars");
			timeTaken = PlayerPrefs.GetInt ("Level4TimeTaken");
			print ("Level4: " + starsEarned + "," + timeTaken);
		}
		else if(gameObject.name == "Level5") {
			starsEarned = PlayerPrefs.GetInt ("Level5Stars");
			timeTaken = PlayerPrefs.GetInt ("Level5TimeTaken");
			print ("Level5: " + starsEarned + "," + timeTaken);
		}
		// starsTaken must hold at least as many entries as the saved star count, up to three.
		for (int i = 0; i < starsEarned; i++) {
			starsTaken [i].GetComponentInChildren<Image> ().sprite = filledStar;
		}
		// A saved 135 seconds shows as "Best Time: 2:15".
		bestTimeText.text = "Best Time: " + (timeTaken/60) + ":" + (timeTaken %60);
	}

}
